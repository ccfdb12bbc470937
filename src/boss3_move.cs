/*
 * Moves the lightning boss along with the player, summons lightning minions, and decides when it
 * flees. The fight starts when a "Car" enters the trigger, which records the z gap and may heal
 * 10%. AttackDis then slides mydis, 5 units a frame, between that gap and the gap plus 500. Each
 * frame moveGo places the boss at the player's z plus mydis. While the boss is not fleeing,
 * sun_ins picks a minion count from the hp ratio and spawns a batch every 10 seconds when the boss
 * is close; this switches it to the far position until Suns is empty. A separate 5-second timer
 * sets missFireNum from the camera roll, and the missile component restarts that timer.
 */
using UnityEngine;
using System.Collections.Generic;

//雷电Boss

public class boss3_move : MonoBehaviour
{
	private GameObject my;
	private missile miss;
	private GameObject player;
	public GameObject mysun;
	private int[] sunposi;
	private float stime0;      //判度是否开枪
	private int count;           //控制火力计数  测试用
	private int count1;           //控制火力计数  测试用
	internal bool isattack;      //判断是否攻击  玩家进入攻击范围则攻击  boss0

	private float dis;

	/// <summary>
	/// Starting at 10 lets the first batch spawn as soon as sunOK turns true.
	/// </summary>
	private float stime1 = 10;//攻击间隔
	[SerializeField]
	private bool remoteAttack = true;//是否是远程攻击

	private float mydis; //记录实时攻击距离
	private float losedis; //远程伤害的距离
	private int my_ins;  //生成次数  测试用就一次
	internal bool isrun;  //逃跑行为  100%
	private int count逃跑;//控制逃跑开关
	/// <summary>
	/// Spawning is blocked while Suns holds SunNumber or more entries.
	/// </summary>
	[SerializeField]internal List<GameObject> Suns = new List<GameObject>();//一次生成攻击次数
	
	
	private int missFireCount;//射导弹一次计数
	private float missFireTime;//射导弹时间

	private int missFireNum;

	private float remoteTime;//远程攻击时间

	private float stime逃跑消失时间;

    private float stime99;//1秒延迟上面（主要是做个缓冲防止开机帧数报错）
    private float stime98;//1秒延迟下面（主要是做个缓冲防止开机帧数报错）
	private int count归零次数;
	private bool sunOK;
	//召唤物
	private GameObject sun;
	public static bool MissKZ = false;
	//生成范围控制
	private double rand;
	//生成数量
	private int SunNumber;
	private int count碰撞一次攻击;
	private int count回血次数;

	// Use this for initialization
	void Start ()
	{
		player = GameObject.Find("Player/3DThreeCamera");
		my = transform.Find("boss").gameObject;
		miss = GameObject.Find("Player").GetComponent<missile>();
	}

	// Update is called once per frame
	void Update ()
	{
		//判断是否攻击
		AttackDis();
		if(isattack)
		{
			run();
		}
		missFireTime += Time.deltaTime;
		// The roll is split into four quarters. For example, 30 or 315 gives 6, 90 gives 5, 180
		// gives 2, and 270 gives 0. missFireCount makes this run only once.
		if (missFireTime >= 5 && missFireCount == 0)
		{
			if (player.transform.localEulerAngles.z <= 45 || player.transform.localEulerAngles.z >= 315)
			{
				missFireCount = 1;
                missFireNum = 6;
            }
			else if (player.transform.localEulerAngles.z > 45 && player.transform.localEulerAngles.z <= 135)
			{
				missFireCount = 1;
                missFireNum = 5;
            }
			else if (player.transform.localEulerAngles.z > 135 && player.transform.localEulerAngles.z <= 225)
			{
				missFireCount = 1;
                missFireNum = 2;
            }
			else if (player.transform.localEulerAngles.z > 225 && player.transform.localEulerAngles.z < 315)
			{
				missFireCount = 1;
                missFireNum = 0;
            }
		}
		// The missile component raises this flag; clearing it here starts the 5-second wait over.
		if (miss.Boss3_KGFireOver)
		{
			missFireTime = 0;
			miss.Boss3_KGFireOver = false;
		}
	}

	void FixedUpdate()
	{
		stime0 += Time.deltaTime;
		// Once stime0 passes 3 it never drops back, so from then on count is zeroed every step.
		if (stime0 >= 3)
		{
			count = 0;
		}
		if(isattack)
		{
			if(!isrun)
			{
				sun_ins();
			}
		}
	}

	//控制是不是逃跑
	void run()
	{
		if(GamePref.sInstance.boss_run > 0)
		{
			// boss_run 1, 2 and 3 make the boss flee at 30%, 50% and 70% of boss3_oldhp. For
			// example, 300 / 1000 = 0.3 triggers the flight only when boss_run is 1. count逃跑 and
			// isrun make the switch happen once.
			if(transform.Find("boss").GetComponent<boss3_hp>().hp / GamePref.sInstance.boss3_oldhp <= 0.3f && count逃跑 == 0 && isrun == false && GamePref.sInstance.boss_run == 1)//30%逃跑
			{
				isrun = true;
				count逃跑 = 1;
			} else if(transform.Find("boss").GetComponent<boss3_hp>().hp / GamePref.sInstance.boss3_oldhp <= 0.5f && count逃跑 == 0 && GamePref.sInstance.boss_run == 2 && isrun == false)//50%逃跑
			{
				isrun = true;
				count逃跑 = 1;
			}
			else if(transform.Find("boss").GetComponent<boss3_hp>().hp / GamePref.sInstance.boss3_oldhp <= 0.7f && count逃跑 == 0 && GamePref.sInstance.boss_run == 3 && isrun == false)//70%逃跑
			{
				isrun = true;
				count逃跑 = 1;
			}
		}
		moveGo(isrun);
	}

	//逃跑
	void moveGo(bool run)
	{
		if(run)
		{
			stime逃跑消失时间 += Time.deltaTime;
			// A fleeing boss moves 20 units a frame along its local z. After 3 seconds it
			// deactivates itself, which stops Update.
			if (stime逃跑消失时间 >= 3)
			{
				this.gameObject.SetActive(false);
			}
			transform.Translate(0,0,20);
		} else
		{
			if(transform.Find("boss").GetComponent<boss3_hp>().hp > 0)
			{
				// Only z follows the player; x and y stay at 0. A dead boss is no longer
				// repositioned.
				this.transform.position = new Vector3(0,0, player.transform.parent.transform.position.z + mydis);
			}
		}
	}

	//切换近战和远程
	void AttackDis()
	{
		// For example, with dis 100 and losedis 600 the boss needs 100 frames to move out. On
		// arrival sunOK goes false, and the trip back in sets it true again.
		if (remoteAttack)
		{
			if (mydis <= losedis)
			{
				mydis += 5;
				if (mydis >= losedis)
				{
					mydis = losedis;
					sunOK = false;
				}
			}
		} else
		{
			if (!remoteAttack && mydis >= dis)
			{
				mydis -= 5;
				if (mydis <= dis)
				{
					mydis = dis;
					sunOK = true;
				}
			}
		}
	}

	//生成召唤物:根据雷电数量生成雷电
	void sun_ins()
	{	
		// The bands are: 10 minions up to 20% hp, 8 up to 40%, 6 up to 50%, 4 up to 80%, and 2 up
		// to 100%. Above 100%, for example after the heal, no band matches and SunNumber keeps its
		// last value, 0 before any match.
		if (my.GetComponent<boss3_hp>().hp / GamePref.sInstance.boss3_oldhp <= 0.1f) {
			SunNumber = 10;
		} else if (my.GetComponent<boss3_hp>().hp / GamePref.sInstance.boss3_oldhp <= 0.2f) {
			SunNumber = 10;
		} else if (my.GetComponent<boss3_hp>().hp / GamePref.sInstance.boss3_oldhp <= 0.3f) {
			SunNumber = 8;
		} else if (my.GetComponent<boss3_hp>().hp / GamePref.sInstance.boss3_oldhp <= 0.4f) {
			SunNumber = 8;
		} else if (my.GetComponent<boss3_hp>().hp / GamePref.sInstance.boss3_oldhp <= 0.5f) {
			SunNumber = 6;
		} else if (my.GetComponent<boss3_hp>().hp / GamePref.sInstance.boss3_oldhp <= 0.6f) {
			SunNumber = 4;
		} else if (my.GetComponent<boss3_hp>().hp / GamePref.sInstance.boss3_oldhp <= 0.8f) {
			SunNumber = 4;
		} else if (my.GetComponent<boss3_hp>().hp / GamePref.sInstance.boss3_oldhp <= 1) {
			SunNumber = 2;
		}
		stime1 += Time.deltaTime;
		// The whole batch spawns in one step, and stime1 restarts for the next 10-second wait.
		if(stime1 >= 10 && Suns.Count < SunNumber && sunOK == true)
		{
			remoteAttack = true;
			for (int i = 0; i < SunNumber; i++){
				// The int overload returns 0 to 16. Multiplied by 22.5 this spans 0 to 360
				// degrees, so 0 and 16 face the same way.
				int oldposi = Random.Range(0,17);
				sun = GameObject.Instantiate(mysun,new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z),
					this.transform.rotation);//transform.position 目标点的当前位置位置（世界坐标）中
				sun.name = oldposi.ToString();
				// Each minion gets 2% to 10% of boss3_oldhp, and the boss gives up a fifth of it.
				// For example, with oldhp 1000, a minion of 50 costs the boss 10.
				sun.transform.Find("eaemy").GetComponent<boss3_attack>().hp = GamePref.sInstance.boss3_oldhp * Random.Range(0.02f, 0.1f);
				transform.Find("boss").GetComponent<boss3_hp>().hp -= sun.transform.Find("eaemy").GetComponent<boss3_attack>().hp/5;
				sun.GetComponent<boss3_eaemy>().mymon = transform.Find("boss").gameObject;
				sun.transform.Find("eaemy").GetComponent<boss3_attack>().myBoss = this.gameObject;
				sun.transform.rotation = Quaternion.Euler(0, 0, oldposi * 22.5f);
				Suns.Add(sun);
				stime1 = 0;
			}
		} else
		{
			// With no minions left the boss heads back in. Until sunOK turns true, stime1 also
			// gains an extra 0.02 each step.
			if (Suns.Count <= 0)
			{
				remoteAttack = false;
				
				if(sunOK == false)
				{
					stime1 += 0.02f;
				}
			}
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Car")
		{
			if (count碰撞一次攻击 == 0)
			{
				count碰撞一次攻击 = 1;
				//计算当前和雷电地图z轴的距离
				dis = Mathf.Abs(transform.position.z - other.gameObject.transform.position.z) ;
                isattack = true;
                mydis = dis;
				losedis = dis + 500;
            } 
			// The heal adds 10% of boss3_oldhp once, and only when boss_run is below 3.
			if(GamePref.sInstance.boss_run < 3 && count回血次数 == 0)
			{
				transform.Find("boss").GetComponent<boss3_hp>().hp += GamePref.sInstance.boss3_oldhp * 0.1f;
				count回血次数 = 1;
			}
		}
	}
}
