/*
 * Reacts to a trigger hit on one of three named coin icons. When an object named zhangaijinbi
 * reaches the icon named zhi, or an object named JinBi reaches zong or pz, it plays the coin sound
 * if music is on. It then spawns coin debris under the Canvas at a fixed local position, returns
 * the incoming object to the pool and pulses the icon's scale up and back down.
 */
using UnityEngine;
using DG.Tweening;
public class ZhangAiJinBi : MonoBehaviour
{
    ParticleSystem p;
    void Start()
    {

    }

    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {

        // The incoming object's name is checked first and this icon's name second; any other
        // pairing does nothing.
        if (other.name == "zhangaijinbi")
        {

            //技能造成伤害 ，障碍物被击碎 产生金币

            if (this.name == "zhi")
            {
                if (GamePref.sInstance.IsMusicPlay == true)
                {
                    GamePool.EatCoin吃金币音乐(this);
                }

                p = GamePool.JinBiDead金币碎块(this);
                // GameObject.Find runs on every hit and only finds an active object named Canvas;
                // if none is found, this line throws.
                p.transform.SetParent(GameObject.Find("Canvas").transform);
                p.transform.localPosition = new Vector3(-210, 414.5f, 0);

                GamePool.Despawn(other);


                // The icon pops to 200, then the second tween, delayed until the pop ends, shrinks
                // it back.
                transform.DOScale(Vector3.one * 200, 0.2f);
                transform.DOScale(Vector3.one * 65, 0.2f).SetDelay(0.2f);
            }

        }
        else if (other.name == "JinBi")
        {


            if (this.name == "zong")
            {
                if (GamePref.sInstance.IsMusicPlay == true)
                {
                    GamePool.EatCoin吃金币音乐(this);
                }

                p = GamePool.JinBiDead金币碎块(this);
                // Only the JinBi branches rename the debris to "1"; the zhi branch leaves its name
                // as the pool gave it.
                p.name = "1";
                p.transform.SetParent(GameObject.Find("Canvas").transform);
                p.transform.localPosition = new Vector3(215, 580, 0);
                GamePool.Despawn(other);
                // Scales to 250 over 0.2 s, then the delayed tween brings it to 85, so the pulse
                // lasts 0.4 s in total.
                transform.DOScale(Vector3.one * 250, 0.2f);
                transform.DOScale(Vector3.one * 85, 0.2f).SetDelay(0.2f);
            }

            else if (this.name == "pz")
            {
                if (GamePref.sInstance.IsMusicPlay == true)
                {
                    GamePool.EatCoin吃金币音乐(this);

                }

                p = GamePool.JinBiDead金币碎块(this);
                p.name = "1";
                p.transform.SetParent(GameObject.Find("Canvas").transform);
                p.transform.localPosition = new Vector3(215, 580, -40100);
                GamePool.Despawn(other);


                transform.DOScale(Vector3.one * 250, 0.2f);
                transform.DOScale(Vector3.one * 85, 0.2f).SetDelay(0.2f);
            }
        }
    }
}
