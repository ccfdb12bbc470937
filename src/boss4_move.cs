/*
 * Drives the cruise-missile boss: it holds a fixed z gap to the player, cycles through three
 * attack states, and flees at an hp threshold. A "Car" entering the trigger sets isattack, records
 * the gap and may heal. Each frame after that, run places or moves the boss, and attackOpen waits
 * 0.5 seconds after each state change before acting. State 0 turns to the camera roll and fires
 * small bullets through big_boss4. State 1 swings 90 degrees to a random side twice while firing.
 * State 2 turns on the laser (btl[1]) for 5 seconds, then returns to state 0. big_boss4 reads
 * isattack and isrun.
 */
using UnityEngine;

//巡航导弹Boss

public class boss4_move : MonoBehaviour {
	private Animator anim;//动画控制
	private float stime;//攻击计时器
	private big_boss4 bb4;//主控制
	private PlayerController3D pc3;//获取玩家方向
	private float Z;//使攻击自动攻击玩家方向
	internal bool isattack;//是否攻击
	private float dis;//记录当前和boss之间的z值变化
	private float mydis;
	private float losedis;

	private int myattack = 1;//攻击开关
	internal bool isrun;//逃跑开关
	private int count逃跑;//控制逃跑开关
	/// <summary>
	/// 99 means no side has been chosen yet.
	/// </summary>
	private int Ran随机方向 = 99;//判断射小子弹时候，左右射点选择
	private ParticleSystem tip;
	public GameObject tipPos;//攻击提示粒子出现的位置
	private int count攻击状态;//控制攻击
	private int count记录坐标;//控制坐标
	private int btlNum子弹数量;//子弹数量
    private float Stime攻击状态3时间;//攻击状态3延续时间
	private float Stime攻击状态1子弹时间;
	private int count攻击提示次数;
	private float stime逃跑消失时间;
	private int count回血次数;//逃跑回血
	private int count碰撞次数;//碰撞次数
	// Use this for initialization
	void Start () {
		anim = transform.GetComponent<Animator>();
		pc3 = GameObject.Find("Player").GetComponent<PlayerController3D>();
		bb4 = transform.Find("boss").GetComponent<big_boss4>();
	}
	
	// Update is called once per frame
	void Update () {
		if (isattack)
		{
			run();//逃跑行为
			if (!isrun)//如果没有逃跑
			{
				attackOpen();
			}
			else
			{
				transform.Find("boss").GetComponent<big_boss4>().btl[1].SetActive(false);
			}
		}
	}

	void FixedUpdate()
	{
	}

	void attackOpen()
	{
		stime += Time.deltaTime;
		// Every state change zeroes stime, so each state starts after a 0.5-second pause.
		if(stime >= 0.5f)
		{
			if (count攻击状态 == 0)
			{
				if (count记录坐标 == 0)
				{
					count记录坐标 = 1;
					// The target roll is taken once per pass through state 0 and released when the
					// state ends.
					Z = pc3.threeCamera.transform.localEulerAngles.z;
				}
				// Each frame the boss covers 8% of the remaining turn, then snaps to the target
				// once within 2 degrees.
				transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.Euler(0,0,Z),0.08f);
				if (count攻击提示次数 == 0)
				{
					count攻击提示次数 = 1;
					tip = GamePool.bigboss攻击提示粒子(this);
					tip.transform.position = tipPos.transform.position;
					tip.transform.localScale = Vector3.one*5;
					tip.transform.SetParent(tipPos.transform);
				}
				if (Quaternion.Angle(transform.rotation, Quaternion.Euler(0, 0, Z)) < 2)
				{
					transform.rotation = Quaternion.Euler(0, 0, Z);
					// btlNum counts 0.2-second ticks, so state 0 fires for about 0.6 seconds. In
					// that time btlxiao_ins releases about three bullets on its own timer.
					if (btlNum子弹数量 < 3)
					{
						bb4.btlxiao_ins(0.2f);
						Stime攻击状态1子弹时间 += Time.deltaTime;
						if (Stime攻击状态1子弹时间 >= 0.2f)
						{
							btlNum子弹数量 += 1;
							Stime攻击状态1子弹时间 = 0;
						}
					}
					else
					{
						btlNum子弹数量 = 0;
						count攻击状态 = 1;
						count记录坐标 =0;
                        Stime攻击状态1子弹时间 = 0;
						stime = 0;
						count攻击提示次数 = 0;
					}
				}
			}
			else if (count攻击状态 == 1)
			{
				if (count记录坐标 == 0)
				{
					// State 1 swings from wherever the boss is facing now, not from the camera.
					Z = transform.localEulerAngles.z;
					count记录坐标 = 1;
				}

				if (count攻击提示次数 == 0)
				{
					count攻击提示次数 = 1;
					tip = GamePool.bigboss攻击提示粒子(this);
					tip.transform.position = tipPos.transform.position;
					tip.transform.localScale = Vector3.one*5;
					tip.transform.SetParent(tipPos.transform);
				}
				if (Ran随机方向 == 99)
				{
					// The int overload gives 0 or 1: 0 turns to Z − 90 and 1 turns to Z + 90.
					Ran随机方向 = Random.Range(0, 2);
				}
				if (Ran随机方向 == 0)
				{
					transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.Euler(0,0,Z - 90),0.06f);
					bb4.btlxiao_ins(0.2f);
					// After each swing the side is chosen again and Z is re-read. Starting from Z
					// = 0, the first swing goes to −90, and the second goes to −180 or back to 0.
					if (Quaternion.Angle(transform.rotation, Quaternion.Euler(0, 0, Z - 90)) < 2)
					{
						transform.rotation = Quaternion.Euler(0, 0, Z - 90);
						btlNum子弹数量 += 1;
						Ran随机方向 = 99;
						count记录坐标 = 0;
						if (btlNum子弹数量 >= 2)
						{
							count攻击状态 = 2;
							stime = 0;
							btlNum子弹数量 = 0;
							count攻击提示次数 = 0;
						}
					}
				} else
				{
					transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.Euler(0,0,Z + 90),0.06f);
					bb4.btlxiao_ins(0.2f);
					if (Quaternion.Angle(transform.rotation, Quaternion.Euler(0, 0, Z + 90)) < 2)
					{
						transform.rotation = Quaternion.Euler(0, 0, Z + 90);
						btlNum子弹数量 += 1;
						Ran随机方向 = 99;
						count记录坐标 = 0;
						if (btlNum子弹数量 >= 2)
						{
							count攻击状态 = 2;
							stime = 0;
							btlNum子弹数量 = 0;
							count攻击提示次数 = 0;
						}
					}
				}
			}
			else if (count攻击状态 == 2)
			{
				Stime攻击状态3时间 += Time.deltaTime;
				// btlzhong_ins runs every frame here, so the laser deals damage for each frame the
				// player is in its path.
				transform.Find("boss").GetComponent<big_boss4>().btl[1].SetActive(true);
				bb4.btlzhong_ins();
				transform.rotation = Quaternion.Slerp(transform.rotation,pc3.threeCamera.transform.rotation,0.05f);
				if (Stime攻击状态3时间 >= 5)
				{
					count攻击状态 = 0;
					Stime攻击状态3时间 = 0;
					stime = 0;
					transform.Find("boss").GetComponent<big_boss4>().btl[1].SetActive(false);
				}
			}
		}
	}

	//控制逃跑开始条件
	void run()
	{
		if(GamePref.sInstance.boss_run > 0)//是否开启逃跑
		{
			// The thresholds match boss3: boss_run 1, 2 and 3 mean fleeing at 30%, 50% and 70% of
			// boss4_oldhp.
			if(transform.Find("boss").GetComponent<big_boss4>().hp / GamePref.sInstance.boss4_oldhp <= 0.3f
			   && count逃跑 == 0 && GamePref.sInstance.boss_run == 1 && isrun == false)//血量判定：30%逃跑
			{
				isrun = true;
				count逃跑 = 1;
			}else if(transform.Find("boss").GetComponent<big_boss4>().hp / GamePref.sInstance.boss4_oldhp <= 0.5f
			         && GamePref.sInstance.boss_run == 2 && isrun == false)//血量判定：50%逃跑
			{
				isrun = true;
				count逃跑 = 1;
			}else if(transform.Find("boss").GetComponent<big_boss4>().hp / GamePref.sInstance.boss4_oldhp <= 0.7f
			         && GamePref.sInstance.boss_run == 3 && isrun == false)//血量判定：70%逃跑
			{
				isrun = true;
				count逃跑 = 1;
			}
		}
		moveGo(isrun);//开始走
	}

	void moveGo(bool run)
	{
		if(run)
		{
			stime逃跑消失时间 += Time.deltaTime;
			if (stime逃跑消失时间 >= 3)
			{
				this.gameObject.SetActive(false);
			}
			// The boss moves 20 units a frame along its local z and deactivates after 3 seconds.
			// Update also hides the laser while the boss flees.
			transform.Translate(0,0,20);
		} else
		{
			// Unlike boss3, the gap stays fixed at dis, and x and y are held at 0.
			this.transform.position = new Vector3(0,0, pc3.transform.position.z + dis);
		}
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Car")
		{
			isattack = true;
			if (count碰撞次数 == 0)
			{
				count碰撞次数 = 1;
				// The gap is signed, measured as boss z minus car z.
				dis = transform.position.z - other.gameObject.transform.position.z;
			}

			if (GamePref.sInstance.boss_run < 3 && count回血次数 == 0)
			{
				// The heal adds 10% of boss4_oldhp once, when boss_run is below 3.
				transform.Find("boss").GetComponent<big_boss4>().hp += GamePref.sInstance.boss4_oldhp * 0.1f;
				count回血次数 = 1;
			}
		}
	}

	//剪余摄像机初始方向
	float mypos()
	{
		// When bb4.count is 0, the result depends on Z and the camera roll. For example, Z = 10
		// with roll 200 exceeds Z + 180 and returns −160. For Z above 180 with roll above Z − 180,
		// it returns roll + 360. A roll exactly at Z ± 180 falls through to the boss's own roll.
		if (bb4.count == 0)
		{
			if (Z >= 0 && Z <= 180)//右边
			{
				if (Z + 180 < pc3.threeCamera.transform.localEulerAngles.z)//从左边开始,超过中间线时，会从左边多余360度的方向射击
				{
					return (pc3.threeCamera.transform.localEulerAngles.z - 360);
				}
				if (Z + 180 > pc3.threeCamera.transform.localEulerAngles.z)//从右边开始，摄像机会拍到的方向
				{
					return (pc3.threeCamera.transform.localEulerAngles.z);
				}
			}
			else if (Z > 180 && Z <= 365.9)//左边
			{
				if (Z - 180 < pc3.threeCamera.transform.localEulerAngles.z)//从右边开始，超过中间线时，会从右边多余360度的方向射击
				{
					return (mypos2() + 360);
				}

				if (Z - 180 > pc3.threeCamera.transform.localEulerAngles.z)//从左边开始,摄像机会拍到的方向
				{
					return (pc3.threeCamera.transform.localEulerAngles.z);
				}
			}
		}
		return (transform.localEulerAngles.z);
	}

	//剪余摄像机初始方向
	float mypos2()
	{
		// Both paths return the camera roll.
		if (bb4.count == 0)
		{
			return (pc3.threeCamera.transform.localEulerAngles.z);
		}
		return (pc3.threeCamera.transform.localEulerAngles.z);
	}
}
