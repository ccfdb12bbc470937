/*
 * Drives two kinds of boss-five projectile, chosen by object name, in each physics step. A small
 * one only flies. A moon flies slower and after 0.4 s bursts into six sun projectiles, then
 * removes itself. Either kind that touches a Car-tagged collider takes its own Hurt from the
 * player's hp and disappears.
 */
using UnityEngine;
using DG.Tweening;

public class boss5_btlmove : MonoBehaviour {

	void Start () {
	
	}

    /// <summary>
    /// Seconds the moon has lived. FixedUpdate adds Time.deltaTime, which is the fixed step there,
    /// so the burst comes after about 0.4 s.
    /// </summary>
    float moondead_time;
	void Update () {
	
	}
	void FixedUpdate()
	{
        if (this.name=="boss5_xiaobtl")
        {
            // Translate moves along the local z axis, so the flight direction follows the object's
            // rotation.
            this.transform.Translate(new Vector3(0, 0, -5));
        }
        else if (this.name == "boss5_zhongbtl")//月亮
        {
            this.transform.Translate(new Vector3(0, 0, -2.5f));
            moondead();
        }
	}
	public GameObject sun;
	GameObject btlprefab;
	int LR = 99;
    //月亮死亡
    void moondead()
    {
        moondead_time += Time.deltaTime;
        if (moondead_time >= 0.4f)
        {
           // One side is drawn per burst, so all six suns circle the same way.
           LR = Random.Range(0, 2);
           if (LR==0)//左
           {
               for (int i = 0; i < 6; i++)
               {
                   btlprefab = Instantiate(sun, this.transform.position, this.transform.rotation);
                   btlprefab.transform.Find("boss5_sunbtl").GetComponent<BtlHurt>().Hurt = GamePref.sInstance.boss5_oldhp / 40f;
                   btlprefab.GetComponent<boss5_sunbtl>().LR = 0;
                   // The new name makes boss5_sunbtl run its orbit path instead of its drop path.
                   btlprefab.name = "boss5_fsunbtl";
                   // Spreads the six suns 60 degrees apart: i from 0 to 5 gives 0, 60, 120, 180,
                   // 240 and 300.
                   btlprefab.transform.rotation = Quaternion.Euler(0, 0, 60 * i);
               }
               Destroy(this.gameObject);
           }
           else if (LR==1)//右
           {
               for (int i = 0; i < 6; i++)
               {
                   btlprefab = Instantiate(sun, this.transform.position, this.transform.rotation);
                   btlprefab.transform.Find("boss5_sunbtl").GetComponent<BtlHurt>().Hurt = GamePref.sInstance.boss5_oldhp / 40f;
                   btlprefab.GetComponent<boss5_sunbtl>().LR = 1;
                   btlprefab.name = "boss5_fsunbtl";
                   btlprefab.transform.rotation = Quaternion.Euler(0, 0, 60 * i);
               }
               Destroy(this.gameObject);
           }
        }

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Car")
        {
            PlayerPengZhuang.hp -= this.transform.GetComponent<BtlHurt>().Hurt;
            Destroy(this.gameObject);
        }
    }
}
