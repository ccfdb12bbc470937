/*
 * Moves a spawned coin toward a target with DOTween and, 0.6 s after it first updates, spawns coin
 * debris at its position once. Objects named ZhuanPanJinBi fly to a fixed local point, play the
 * coin sound and destroy themselves. Other coins fly to a fixed UI point, or toward Z when Main is
 * set.
 */
using UnityEngine;
using DG.Tweening;
public class ZuanshiGo : MonoBehaviour
{
    private float stime;
    private int count = 0;
    internal bool Main;
    internal GameObject Z;
    private ParticleSystem debris;
    void Start()
    {

    }

    void Update()
    {
        stime += Time.deltaTime;
        //发射金钱特效
        if (this.name != "ZhuanPanJinBi")
        {
            if (!Main)
            {
                // Update starts a new move tween every frame, each with its own random 0.1–0.3 s
                // duration and a 0.3 s delay.
                transform.DOLocalMove(new Vector3(215, 580f, 0), Random.Range(0.1f, 0.3f)).SetDelay(0.3f);
            }
            else
            {
                transform.DOLocalMove(Z.transform.position, Random.Range(0.1f, 0.3f)).SetDelay(0.3f);
            }

            if (stime >= 0.6f && count == 0)
            {
                // Setting count to 1 makes the debris spawn only once per object.
                count = 1;
                stime = 0;
                debris = GamePool.JinBiDead金币碎块(this);
                debris.transform.position = this.transform.position;


            }
        }

        //播放摧毁压力表的特效
        else if (this.name == "ZhuanPanJinBi")
        {
            transform.DOLocalMove(new Vector3(2.26f, 5.81f, -401f), Random.Range(0.1f, 0.3f)).SetDelay(0.3f);
            if (stime >= 0.6f && count == 0)
            {
                count = 1;
                GamePool.EatCoin吃金币音乐(this);
                debris = GamePool.JinBiDead金币碎块(this);
                debris.transform.position = this.transform.position;
                Destroy(gameObject);
            }
        }

    }
}
