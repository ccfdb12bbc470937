using UnityEngine;

public class move : MonoBehaviour
{
    float stime;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
		
    }

    void FixedUpdate()
    {
        // Moves 0.15 units along z per physics step, 7.5 units a second at the default 50 steps.
        transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z+0.15f);

        stime += Time.deltaTime;
        // Self-destroys after 3 seconds of physics time.
        if (stime >= 3)
        {
            Destroy(this.gameObject);
        }
    }
}
//本脚本用于控制子弹运动和销毁
//实例化成子弹有效
