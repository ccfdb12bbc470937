using UnityEngine;

/// <summary>
/// The kind of a pickup: a gem, or one of the power-ups PlayerPengZhuang applies.
/// </summary>
public enum DaoJu_LeiXing
{
    zuanshi, attackup, attackspeed, missile, stutterer, hpup, smash, citie
}

/// <summary>
/// The pickup on every gem and power-up; leixing tells PlayerPengZhuang what was picked up.
/// Gems come at scale 0 (PlayerController3D) and grow here to full size in half a second; the
/// power-ups are grown by whoever drops them.
/// </summary>
public class DaoJuController : MonoBehaviour
{
    public DaoJu_LeiXing leixing;

    void Update()
    {
        if (leixing == DaoJu_LeiXing.zuanshi && transform.localScale.x < 3)
        {
            transform.localScale = Vector3.one * Mathf.Min(3, transform.localScale.x + 6 * Time.deltaTime);
        }
    }
}
