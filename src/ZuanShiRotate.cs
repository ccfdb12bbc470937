/*
 * Spins pickups and win text every frame and handles the Z object picking up JinBi coins, choosing
 * its behaviour from the GameObject's name.
 */
using DG.Tweening;
using UnityEngine;

public class ZuanShiRotate : MonoBehaviour
{
    bool isWIN字体;
    ParticleSystem debris;
    internal float speed = 1f;
    // Start is called before the first frame update
    void Start()
    {
        isWIN字体 = false;
        if (this.gameObject.name == "win_CN" || this.gameObject.name == "win_EN")
        {
            isWIN字体 = true;
        }
    }

    // Update is called once per frame
    void Update()
    {

        // Rotation is a fixed angle per frame about the local up axis, so the spin speed follows
        // the frame rate; Z never spins.
        if (this.name != "Z" && this.name != "win_CN" && this.name != "win_EN")
        {
            if (this.gameObject.name == "JinBi")
            {
                transform.Rotate(Vector3.up, 10);
            }
            else
            {
                  transform.Rotate(Vector3.up, 10);
            }

        }

        else if (this.name == "win_CN" || this.name == "win_EN")
        {
            transform.Rotate(Vector3.up, 3);
        }


    }

    /// <summary>
    /// Only Z reacts to JinBi: it plays the coin sound if music is on, places pooled debris at Z's
    /// position and destroys the coin. Z then grows to 150 over 0.2 s and shrinks to 80 over the
    /// next 0.5 s.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "JinBi" && this.name == "Z")
        {
            if (GamePref.sInstance.IsMusicPlay)
            {
                GamePool.EatCoin吃金币音乐(this);
            }
            debris = GamePool.JinBiDead金币碎块(this);
            debris.transform.position = transform.position;
            Destroy(other.gameObject);
            transform.DOScale(new Vector3(150, 150, 150), 0.2f);
            transform.DOScale(new Vector3(80, 80, 80), 0.5f).SetDelay(0.2f);
        }
    }

}
