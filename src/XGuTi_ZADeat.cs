/*
 * Once PlayerPengZhuang.guoguan becomes true, this object counts one second of frame time and then
 * destroys itself.
 */
using UnityEngine;

public class XGuTi_ZADeat : MonoBehaviour
{
    private float stime;
    private bool o;

    void Start()
    {

    }

    void Update()
    {
        if (PlayerPengZhuang.guoguan == true)
        {
            stime += Time.deltaTime;
            if (stime >= 1)
            {
                stime = 0;
                Destroy(gameObject);

            }
        }
    }
}
