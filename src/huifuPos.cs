using UnityEngine;

/// <summary>
/// Keeps a heal effect on the one it heals (play): the craft or the big boss.
/// </summary>
public class huifuPos : MonoBehaviour
{
    public GameObject play;

    void LateUpdate()
    {
        if (play)
        {
            transform.position = play.transform.position;
        }
    }
}
