using UnityEngine;

public class FuHuoCs : MonoBehaviour
{
    public GameObject p;
    bool ff;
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
        

        #region 碎块生成
                // Spawns a copy of p on every physics step, 50 a second at the default fixed
                // timestep, with no limit.
                Instantiate(p, transform.position, transform.rotation);
        #endregion
    }
}
