/*
 * Missile that moves forward along its local z axis every physics step. When it enters a trigger
 * tagged ZhangAi, eaemy1, boss or GuTi_ZA, it spawns an explosion at its position and returns to
 * the pool. After 3 seconds it is destroyed outright.
 */
using UnityEngine;
using DG.Tweening;

public class player_miss : MonoBehaviour
{

    internal float stime;
    public ParticleSystem deatlizi;
    void Start()
    {

    }

    void Update()
    {
        stime += Time.deltaTime;
        if (stime >= 3)
        {
            Destroy(gameObject);
        }
    }
    void FixedUpdate()
    {
        if (GamePref.sInstance.Playing == true)
            transform.Translate(0, 0, 10f);
        else if (GamePref.sInstance.Playout == true)
            transform.Translate(0, 0, 1f);
    }
    void OnCollisionEnter(Collision collision)
    {

    }
    void OnTriggerEnter(Collider other)
    {

        // Each of the four tags runs the same explosion-then-despawn sequence.
        if (other.gameObject.tag == "ZhangAi")
        {
            //碰到障碍物删除
            ParticleSystem dead = GamePool.dead爆炸(this);
            dead.transform.position = transform.position;
            GamePool.Despawn(gameObject);
        }
        if (other.gameObject.tag == "eaemy1")
        {
            ParticleSystem dead = GamePool.dead爆炸(this);
            dead.transform.position = transform.position;
            GamePool.Despawn(gameObject);
        }
        if (other.gameObject.tag == "boss")
        {
            ParticleSystem dead = GamePool.dead爆炸(this);
            dead.transform.position = transform.position;
            GamePool.Despawn(gameObject);
        }
        if (other.gameObject.tag == "GuTi_ZA")
        {
            ParticleSystem dead = GamePool.dead爆炸(this);
            dead.transform.position = transform.position;
            GamePool.Despawn(gameObject);
        }
    }
}
