/*
 * Moves a pooled bullet backward along its local Z with a leftward drift, then returns it to the
 * pool after 3 s. Each step is a fixed distance per frame and is not scaled by time. While any
 * touch or the left mouse button is held, the bullet moves 3.5 back and 1 left per frame;
 * otherwise it moves 100 times less. Leaving a "Btl_back" trigger stops the sideways drift.
 */
using TDTank;
using UnityEngine;
using UnityEngine.UI;

public class btl1_moveL : MonoBehaviour
{
    private bool not_cefangwei = false;
    private float stime;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Any active touch or a held left button selects the fast step.
        if (Input.touchCount != 0 || Input.GetMouseButton(0))
        {
            if (!not_cefangwei)
            {
                base.transform.Translate(-1f, 0f, -3.5f);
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
                base.transform.Translate(-0.01f, 0f, -0.035f);
            }
            else if (not_cefangwei)
            {
                base.transform.Translate(0f, 0f, -0.035f);
            }
        }
        // Lifetime is counted in scaled seconds; once it reaches 3 s, the bullet is despawned.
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
            // Once this is set, the bullet keeps moving straight with no drift; nothing sets it
            // back to false.
            not_cefangwei = true;
        }
    }

    private void OnCollisionExit(Collision collision)
    {
        if (collision.gameObject.tag == "Car")
        {
            // Separating from a "Car" destroys the object outright instead of returning it to the
            // pool.
            Object.Destroy(gameObject);
        }
    }
}
