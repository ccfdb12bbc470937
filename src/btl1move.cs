/*
 * Moves an enemy bullet 5 units backward along its local Z on each physics step. It destroys the
 * bullet once more than 3 s have passed. If the bullet hits a "Car" first, it places a small spark
 * at the bullet's position and returns the bullet to the pool.
 */
using UnityEngine;
using UnityEngine.UI;
using TDTank;

public class btl1move : MonoBehaviour
{
    private bool not_down = false;
    private float stime;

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
        this.move();
        // Inside FixedUpdate, Time.deltaTime is the fixed timestep. With a 0.02 s step, the bullet
        // lives about 150 steps before stime passes 3.
        stime += Time.deltaTime;
        if (stime > 3f)
        {
            Destroy(gameObject);
        }
    }
    //移动的方法
    private void move()
    {
        // The step is a fixed distance per physics step; at 0.02 s per step that is 5 / 0.02 = 250
        // units per second.
        base.transform.Translate(0f, 0f, -5f);
    }
    //死亡的方法
    private void deat()
    {
        
    }

    //去重控制开关
    private void OnTriggerExit(Collider other)
    { 
        if (other.gameObject.tag == "Btl_back")
        {
            not_down = true;
        }
    }
    private void OnCollisionExit(Collision collision)
    {
    }
    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Car")
        {
            ParticleSystem spark = GamePool.xiaohuohua小火花(this);
            // The spark is moved to the bullet before the bullet goes back to the pool.
            spark.transform.position = transform.position;
            GamePool.Despawn(gameObject); // 放回缓存池
        }
    }
}
