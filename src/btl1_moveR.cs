/*
 * Mirrors the left-moving bullet, drifting right along +X instead. It moves 3.5 back and 1 right
 * per frame while a touch or the left mouse button is held, and 100 times less otherwise. It
 * despawns to the pool after 3 s of scaled time. Leaving a "Btl_back" trigger removes the sideways
 * drift.
 */
using TDTank;
using UnityEngine;
using UnityEngine.UI;
using DD;

public class btl1_moveR : MonoBehaviour
{
    DDTouchSingle tou;
    private bool not_cefangwei = false;
    private float stime;
    void Start()
    {
        // GetComponent is called on the result of Find, so Start throws if no object named
        // "TouchSingle" exists.
        tou = GameObject.Find("TouchSingle").GetComponent<DDTouchSingle>();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.touchCount != 0 || Input.GetMouseButton(0))
        {
            if (!not_cefangwei)
            {
                // The step is per frame rather than per second, so the bullet's speed rises with
                // the frame rate.
                base.transform.Translate(1f, 0f, -3.5f);
            }
            else if (not_cefangwei)
            {
                base.transform.Translate(0f, 0f, -3.5f);
            }
        }
        else if (Input.touchCount == 0 || !Input.GetMouseButton(0))
        {
            if (!not_cefangwei)
            {
                base.transform.Translate(0.01f, 0f, -0.035f);
            }
            else if (not_cefangwei)
            {
                base.transform.Translate(0f, 0f, -0.035f);
            }
        }
        // Scaled time accumulates each frame; at 3 s or more, the bullet goes back to the pool.
        stime += Time.deltaTime;
        if (stime >= 3f)
        {
            deat();
        }
    }
    private void deat()
    {
        GamePool.Despawn(gameObject); // 放回缓存池
    }




    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Btl_back")
        {
            // This flag stays true once set, so the bullet travels straight from then on.
            not_cefangwei = true;
        }
    }

    private void OnCollisionExit(Collision collision)
    {
        if (collision.gameObject.tag == "Car")
        {
            // Separating from a "Car" destroys the object instead of despawning it.
            Object.Destroy(gameObject);
        }
    }
}
