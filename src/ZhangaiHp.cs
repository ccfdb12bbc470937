/*
 * Shows an obstacle's health bar once its controller sets hplook, filling it with current hp over
 * starting hp.
 */
using UnityEngine;
using UnityEngine.UI;

public class ZhangaiHp : MonoBehaviour
{
    /// <summary>
    /// Starting hp, read once in Start and used as the fill denominator.
    /// </summary>
    double hp;
    //初始化血量
    void Start()
    {
        transform.Find("hp").gameObject.SetActive(false);
        hp = GetComponent<ZhangAi3D_Controller>().hp;
    }

    void Update()
    {
        
        //血量控制
        if (gameObject.GetComponent<ZhangAi3D_Controller>().hplook)
        {
            transform.Find("hp").gameObject.SetActive(true);
            transform.Find("hp/hp/Image").GetComponent<Image>().fillAmount = (float)(gameObject.GetComponent<ZhangAi3D_Controller>().hp / hp);
        }
    }
}
