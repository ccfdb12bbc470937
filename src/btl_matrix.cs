using UnityEngine;

/// <summary>
/// One main-gun shot (the pooled "zidan"): it holds a plain bullet "0" and a powered one "1",
/// shows the one for attack (set by PlayerController3D right after the spawn while the firepower
/// power-up runs) and hands the flag to it, flies forward at GamePref.btlmove × 5 units a second
/// and goes back to the pool after 2 s.
/// </summary>
public class btl_matrix : MonoBehaviour
{
    public bool attack;
    private float stime = -1;

    void OnSpawned()
    {
        attack = false;
        stime = -1;
    }

    void Update()
    {
        if (stime < 0)
        {
            stime = 0;
            for (int i = 0; i < 2; i++)
            {
                ZiDan3D_Controller zd = transform.Find(i.ToString()).GetComponent<ZiDan3D_Controller>();
                zd.gameObject.SetActive(attack == (i == 1));
                zd.attack = attack;
            }
        }
        transform.Translate(0, 0, GamePref.sInstance.btlmove * 5 * Time.deltaTime);
        stime += Time.deltaTime;
        if (stime >= 2)
        {
            GamePool.Despawn(this);
        }
    }
}
