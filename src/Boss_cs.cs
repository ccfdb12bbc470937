using UnityEngine;

public class Boss_cs : MonoBehaviour
{
    public GameObject[] boss;
    // Start is called before the first frame update
    void Start()
    {
        // Xmain.bossNum must be a valid index into boss.
        boss[Xmain.bossNum].SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
