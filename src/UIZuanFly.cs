using UnityEngine;

/// <summary>
/// A HUD coin that the magnet pulled in: PlayerPengZhuang flies it to the counter in 0.4 s, after
/// which it goes back to the pool. It stays on the pooled coin, so each spawn restarts it.
/// </summary>
public class UIZuanFly : MonoBehaviour
{
    private float stime;

    void OnEnable()
    {
        stime = 0;
    }

    void Update()
    {
        stime += Time.deltaTime;
        if (stime >= 0.4f)
        {
            GamePool.Despawn(this);
        }
    }
}
