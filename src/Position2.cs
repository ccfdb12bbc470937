using UnityEngine;
/// <summary>
/// 借用钻石获得的脚本
/// </summary>
public class Position2 : MonoBehaviour
{
    public Transform zuanshi;
    // Start is called before the first frame update
    void Start()
    {
        // Offset from the target's local position by (110, 15, 1000), set once in Start, so it
        // does not follow later moves.
        transform.localPosition = new Vector3(zuanshi.localPosition.x+110, zuanshi.localPosition.y+15, zuanshi.localPosition.z+1000);
    }

    // Update is called once per frame
    void Update()
    {
    }
}
