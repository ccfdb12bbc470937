using UnityEngine;

/// <summary>
/// Player bullet: returned to the pool after 3 seconds or on hitting an obstacle, enemy or boss.
/// </summary>
public class player_btl : MonoBehaviour
{
    private float stime;
    void Start()
    {

    }

    /// <summary>
    /// A bullet reused from the pool starts its 3 seconds again, whichever way it went back.
    /// </summary>
    void OnSpawned()
    {
        stime = 0;
    }

    void Update()
    {
        stime += Time.deltaTime;
        if (stime >= 3)
        {
            // stime is reset because pooled objects are reused and would otherwise despawn at
            // once.
            stime = 0;
            // Each matching tag despawns again; several checks do not overlap because tags differ.
            GamePool.Despawn(gameObject);
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "GuTi_ZA")
        {
            //碰到障碍物删除
            GamePool.Despawn(gameObject);
        }
        if (other.gameObject.tag == "ZhangAi")
        {
            //碰到障碍物删除
            GamePool.Despawn(gameObject);
        }
        if (other.gameObject.tag == "eaemy1")
        {

            GamePool.Despawn(gameObject);
        }
        if (other.gameObject.tag == "boss")
        {
            GamePool.Despawn(gameObject);

        }
    }
}
