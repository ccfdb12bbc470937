using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Second boss. The inspector holds its small and medium bullet prefabs, their muzzles, and the
/// warning shown before a medium shot.
/// </summary>
public class big_boss2 : MonoBehaviour
{
    [Header("小型子弹的发射坐标")]
    public GameObject[] xiao;
    [Header("小型子弹")]
    public GameObject xiao_btl;
    [Header("中型子弹的发射坐标")]
    public GameObject zhong;
    [Header("中型子弹")]
    public GameObject zhong_btl;
    [Header("中型子弹发射前提示")]
    public GameObject zhong_btl_tip;
    private int count攻击状态;
    // Start is called before the first frame update
    void Start()
    {
       
    }


    // Update is called once per frame
    void Update()
    {
      
    }

    private void FixedUpdate()
    {
      
    }

    void attack()
    {
        // attack is not called anywhere in this class, and its state-0 branch is empty.
        if (count攻击状态 == 0)
        {
            
        }
    }
}
