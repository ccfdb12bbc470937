/*
 * Moves a small boss4 bullet 1.5 units along its local -z each physics step and destroys it after
 * 3 seconds. When it touches the "Car", it takes its BtlHurt damage from the player unless the
 * player is invincible.
 */
using UnityEngine;

//Boss4小子弹
public class boss4_btlmove : MonoBehaviour {
	internal double Hurt;//接受从父类传来的参数
	private float stime;//自动销毁计时器
	
	void Start () {
		
	}
	
	void Update () {
		
	}

	void FixedUpdate()
	{
		stime += Time.deltaTime;
		if(stime >= 3)
		{
			Destroy(this.gameObject);//三秒自动销毁
		}
		transform.Translate(0,0,-1.5f);
	}

	//当碰撞主角
	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "Car")
		{
			if (!PlayerPengZhuang.iswudi)
			{
				PlayerPengZhuang.hp -= transform.GetComponent<BtlHurt>().Hurt;
			}
			Destroy(this.gameObject);
		}
	}
}
