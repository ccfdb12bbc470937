using UnityEngine;
using DG.Tweening;
/// <summary>
/// Energy pickup that flies to mon after a random 0.3 to 0.5 second delay.
/// </summary>
public class spriteGo : MonoBehaviour
{
    internal GameObject mon;
    internal Game3D_UI G3D;
    private float stime;
    void Start()
    {
        transform.DOMove(mon.transform.position, 0.5f).SetDelay(Random.Range(0.3f, 0.5f));
    }

    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "lightning")
        {
            //play the Music
            if (GamePref.sInstance.IsMusicPlay == true)
            {
                GamePool.AddSprite吃体力音乐(this);
            }
            // The icon grows to triple size, then shrinks back to one once the grow has ended.
            other.transform.DOScale(Vector3.one * 3, 0.2f);
            other.transform.DOScale(Vector3.one, 0.5f).SetDelay(0.2f);
            // Stamina goes up one per pickup and stops at 85; the pickup is destroyed either way.
            if (GamePref.sInstance.Spirit < 85)
            {
                GamePref.sInstance.Spirit++;
                G3D.sprite体力条();
            }
            Destroy(gameObject);
        }
    }
}
