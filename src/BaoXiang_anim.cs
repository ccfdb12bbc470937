using UnityEngine;

/// <summary>
/// The chest at the end of a won level. PlayerPengZhuang hands it the player when the craft
/// reaches it; it then opens, once, which lets Game3D_UI show the card reward.
/// </summary>
public class BaoXiang_anim : MonoBehaviour
{
    public GameObject player;
    private bool open;

    void Update()
    {
        if (player && !open)
        {
            open = true;
            Animator anim = GetComponent<Animator>();
            if (anim)
            {
                anim.SetBool("OK", true);
            }
            Game3D_UI.isOnBaoXiang = true;
        }
    }
}
