using UnityEngine;

/// <summary>
/// A main-gun bullet inside its shot (btl_matrix). pos is its place in the volley (-2, 0, 2 for
/// three bullets), one unit apart sideways; attack makes its hits count double. It is spent on the
/// first obstacle, enemy or boss it hits, which takes the whole shot back to the pool.
/// </summary>
public class ZiDan3D_Controller : MonoBehaviour
{
    public int pos;
    public bool attack;

    void Update()
    {
        transform.localPosition = new Vector3(pos, 0, 0);
    }

    void OnTriggerEnter(Collider other)
    {
        string t = other.gameObject.tag;
        if (t == "ZhangAi" || t == "ZhangAierzi" || t == "GuTi_ZA" || t == "eaemy1" || t == "boss" || t == "sboss" || t == "boss3_eaemy")
        {
            GamePool.Despawn(transform.parent);
        }
    }
}
