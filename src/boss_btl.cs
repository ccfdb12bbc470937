/*
 * Moves a boss bullet 0.5 along its local z each physics step and destroys it after 3 s. When it
 * hits a Car, it takes its Hurt from the player's hp unless iswudi is set. It then leaves a
 * GamePool spark at its spot and is destroyed.
 */
using UnityEngine;

public class boss_btl : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}

    float stime;
    void FixedUpdate()
    {
        this.transform.Translate(new Vector3(0,0,0.5f));
        this.stime += Time.deltaTime;
        if (this.stime >= 3f)
        {
            Destroy(this.gameObject);
        }
    }
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Car")
        {
            if (!PlayerPengZhuang.iswudi)
            {
                PlayerPengZhuang.hp -= this.transform.GetComponent<BtlHurt>().Hurt;
            }
            ParticleSystem  tip = GamePool.xiaohuohua小火花(this);
            tip.transform.position = this.transform.position;
            Destroy(this.gameObject);
        }
    }
}
