using UnityEngine;

/// <summary>
/// Removes the object 0.5 seconds after it starts.
/// </summary>
public class jipaobtldead : MonoBehaviour
{
    private float stime;
    void Start()
    {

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
