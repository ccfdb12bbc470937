using UnityEngine;

/// <summary>
/// Test: spawns 10 copies of cube2 at start and destroys one every 2 seconds.
/// </summary>
public class css : MonoBehaviour
{
    public GameObject cube2;
    public GameObject[] cube;
    int a = 0;
    // Start is called before the first frame update

    void Start()
    {

        //数组实例化长度10个
        cube = new GameObject[10];

        //根据数组长度，创建子弹w对象
        for (int i = 0; i < cube.Length; i++)
        {
            //复制对象并赋值到数组中
            cube[i] = GameObject.Instantiate(cube2, this.transform.position, transform.rotation);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    float stime = 0;
    void FixedUpdate()
    {
        timedDestroy();


    }

    int i = 0;

    void timedDestroy()
    {

        stime += Time.deltaTime;
        if (stime >= 2)
        {


            //遍历子弹数组，销毁第一个对象
            for (int j = 0; j < cube.Length; j++)
            {
                if (!cube[j]) continue;
                Destroy(cube[j].gameObject);
                break;
            }
            stime = 0;
        }

    }


}
