using UnityEngine;

/// <summary>
/// Removes the object 0.5 seconds after it starts, or after it is spawned again from the pool.
/// </summary>
public class jipaobtldead : MonoBehaviour
{
    private float stime;
    void Start()
    {

    }

    void OnSpawned()
    {
        stime = 0;
    }

    void Update()
    {
        stime += Time.deltaTime;
        if (stime >= 0.5f)
        {
            Destroy(gameObject);
        }
    }
}
