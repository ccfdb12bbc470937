/*
 * Keeps the cruise-missile boss's hp, draws it on the health bar each frame, and ends the fight
 * when hp reaches zero or the parent's boss4_move sets isrun. Start takes hp from weapon speed,
 * firepower and Punishment when boss_run is 3, and from the saved boss4 values otherwise.
 * boss4_move drives the attacks by calling btlxiao_ins for timed small bullets and btlzhong_ins
 * for the laser raycast. Player bullets, missiles and cannon shots lower hp only while
 * boss4_move.isattack is set.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

//巡航导弹Boss

public class big_boss4 : MonoBehaviour {
	[Header("如果攻击结束，给控着一个信号")]
	internal bool isattack_over;//如果小子弹攻击结束，就给控制着一个信号
	internal int count;//控制攻击循环（因为会在Fixupdate里执行）
	[Header("血条")]
	private Image Hpslip;//血条
	internal double hp;
	internal double oldhp;
	[Header("死亡爆炸")]
	public GameObject dead;//死亡爆炸
	[Header("子弹")]
	public GameObject[] btl;//发射子弹  小子弹，激光子弹
	public Transform btlpos;//子弹发射初始位置
	[SerializeField]
	private Vector3 SheXiangMaxZ;
	internal Camerrota Camerrotation;
	public LayerMask LayerMask = -1;//判断射线击中对象
	private int count声音播放次数;
	private GameObject zbtl;
	private float btl_insTime;//游戏里射击的计时器

	void Start () {
		Camerrotation = GameObject.Find("Player/3DThreeCamera").GetComponent<Camerrota>();
		//副本
		if (GamePref.sInstance.boss_run == 3)
		{
			// For example, speed 2, firepower 10 and Punishment 1 give 2 × 10 × 0.25 × 1 × 100 =
			// 500. It is stored as boss4_oldhp too, so the bar starts full and boss4_move's flee
			// ratio uses the same base.
			hp = GameUpdateCenter.GetShesu射速(GamePref.sInstance.ZWeaponSpeedLevel) * GameUpdateCenter.GetFire火力() * 0.25d * GamePref.sInstance.Punishment * 100;
			GamePref.sInstance.boss4_oldhp = (float) hp;
			oldhp = GamePref.sInstance.boss4_oldhp;
		} else
		{
			hp = GamePref.sInstance.boss4_hp;
			oldhp = GamePref.sInstance.boss4_oldhp;
		}
		SheXiangMaxZ = btl[2].transform.position;
		// Start must have run before Update, because myhp reads this Image every frame.
		Hpslip = transform.parent.Find("hp/hp/Image").GetComponent<Image>();
	}

	void Update () {
		myhp();
	}

	void FixedUpdate()
	{
		if ((this.hp <= 0)||transform.parent.transform.gameObject.GetComponent<boss4_move>().isrun)
		{
			if(this.hp <= 0)
			{
				// The death and flight branches share this counter, so only one boss sound plays,
				// once.
				if (count声音播放次数 == 0)
				{
					count声音播放次数 = 1;
					if (GamePref.sInstance.IsMusicPlay)
					{
						GamePool.BossDead大佬死亡音乐(this);
					}
				}
				Camerrotation.Shake晃动();
				this.hp = 0;
				GameObject.Instantiate(dead, transform.position,transform.rotation);
				GameObject.Find("Player").GetComponent<PlayerController3D>().da_bossdead = true;
				GameObject.Find("Player").GetComponent<PlayerController3D>().NowBoss = false;
				PlayerController3D.nextboss = true;
				// Destroy takes effect at the end of the frame, after the player flags above are
				// set; switching this component off keeps the frame's later fixed steps from
				// running the death branch again.
				Destroy(transform.parent.gameObject);
				enabled = false;
			} else if(transform.parent.transform.gameObject.GetComponent<boss4_move>().isrun)
			{
				if (count声音播放次数 == 0)
				{
					count声音播放次数 = 1;
					if (GamePref.sInstance.IsMusicPlay)
					{
						GamePool.BossRun大佬逃跑音乐(this);
					}
				}
				// On flight the remaining hp is kept in dabosshp and nothing is destroyed here;
				// boss4_move hides the boss itself after 3 seconds.
				ButtonController_Stop.dabosshp = hp;
				GameObject.Find("Player").GetComponent<PlayerController3D>().da_bossdead = true;
				GameObject.Find("Player").GetComponent<PlayerController3D>().NowBoss = false;
			}
		}
	}

	public void btlxiao_ins(float btltime)
	{
		// The timer adds up across calls and fires one bullet each time it reaches btltime. With
		// 0.2 that is about five bullets a second.
		btl_insTime += Time.deltaTime;//子弹发射时间
		if(btl_insTime >= btltime)
		{
			 zbtl = GameObject.Instantiate(btl[0], btlpos.transform.position, Quaternion.Euler(0, 0, 0));
			// Bullet damage is a fixed share of max hp: 500 / 200 = 2.5.
			zbtl.GetComponent<BtlHurt>().Hurt = GamePref.sInstance.boss4_oldhp / 200;
			btl_insTime = 0;
		}
	}

	
	public void btlzhong_ins()
	{
			RaycastHit hit;
			// The ray points along -z from btlpos and reaches 1000 units. Each call that hits the
			// player costs 1% of the player's max hp, and boss4_move calls it every frame of the
			// laser state.
			Ray ray = new Ray(btlpos.transform.position, new Vector3(0, 0, -1));
			if(Physics.Raycast(ray, out hit, 1000, LayerMask))
			{
				if (hit.collider.name == GamePref.sInstance.ChooseName_Player)
				{
					btl[2].transform.position = hit.point;
					PlayerPengZhuang.hp -= GameUpdateCenter.PlayerHp玩家Hp(GamePref.sInstance.PlayerHpLevel) * 0.01f;
				}
			}
			else
			{
				// A hit on anything other than the player leaves btl[2] where it was; it is parked
				// only when nothing is hit.
				btl[2].transform.localPosition = new Vector3(0, -320, 0);
			}
	}

	
	void myhp()
	{
		// Example: hp 250 of 500 fills half the bar.
		Hpslip.fillAmount =(float) (this.hp / oldhp);
	}
	
	void OnTriggerEnter(Collider other)
	{
		// Hits before the player reaches the boss's trigger are ignored.
		if(transform.parent.GetComponent<boss4_move>().isattack)
		{
			if(other.gameObject.tag == "FX")//子弹碰撞
			{
				transform.parent.Find("hp").gameObject.SetActive(true);
				if (other.gameObject.GetComponent<ZiDan3D_Controller>().attack)
				{
					// A bullet whose attack flag is set deals double firepower.
					hp -= GameUpdateCenter.GetFire火力() * 2d;
				}
				else
				{
					hp -= GameUpdateCenter.GetFire火力();
				}
			} else if(other.gameObject.tag == "miss")//碰撞导弹
			{
				transform.parent.Find("hp").gameObject.SetActive(true);
				hp -= GameUpdateCenter.Playermiss导弹道具伤害(GamePref.sInstance.missLevel);
			} else if (other.tag == "playbtl")
			{
				transform.parent.Find("hp").gameObject.SetActive(true);
				hp -= GameUpdateCenter.Playerjipao机炮道具伤害(GamePref.sInstance.jipaoHurtLevel);
			}
		}
	}
}
