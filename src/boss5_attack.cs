/*
 * Holds the hand boss's hp and the actions its attacks call: small homing bullets, a middle
 * bullet, and a laser after a 2-second warning. Start sets hp the same way as the cruise-missile
 * boss. FixedUpdate redraws the bar and ends the fight on death or flight. Hits lower hp only
 * while boss5_move.isattack is set.
 */
using UnityEngine;
using UnityEngine.UI;
//上帝之手

public class boss5_attack : MonoBehaviour {
	public GameObject btlpos;//子弹发射位置
	public GameObject btl;//子弹自动导弹
	public GameObject zhong_tip;//中子弹出现废弃
	public GameObject sanbtl;//中子弹
	private float tip_time;//伤害警告时间控制
	public GameObject jiguang_tip;//激光警告
	public GameObject[] jiguang;//激光[0]是激光图片，[1]是射线视点，[2]射线起始点
	internal bool jiguangattack;//激光警告结束开始攻击
	private GameObject btlPrefab;
	internal double hp;
	internal double oldhp;
	public LayerMask LayerMask;
	private bool attackOver;
	// Use this for initialization
	
	void Start () {
		//副本
		if (GamePref.sInstance.boss_run == 3)
		{
			hp = GameUpdateCenter.GetShesu射速(GamePref.sInstance.ZWeaponSpeedLevel) * GameUpdateCenter.GetFire火力() * 0.25d * GamePref.sInstance.Punishment * 100;
			// This is the same value as hp, computed again as float. For example, speed 2,
			// firepower 10 and Punishment 1 give 500.
			GamePref.sInstance.boss5_oldhp = (float)(GameUpdateCenter.GetShesu射速(GamePref.sInstance.ZWeaponSpeedLevel) * GameUpdateCenter.GetFire火力() * 0.25*GamePref.sInstance.Punishment)*100;
			oldhp = GamePref.sInstance.boss5_oldhp;
		} else
		{
			hp = GamePref.sInstance.boss5_hp;
			oldhp = GamePref.sInstance.boss5_oldhp;
		}
    }

	void Update () {
		
	}

	void FixedUpdate()
	{
		myhp();
		// Dead or fled, it ends as the other big bosses do: killed it lets the next boss come, fled
		// it keeps its hp for next time.
		if (hp <= 0 || transform.parent.GetComponent<boss5_move>().isrun)
		{
			// While fleeing, this block runs every step and writes the flags and dabosshp again
			// each time.
			PlayerController3D pc = GameObject.Find("Player").GetComponent<PlayerController3D>();
			pc.da_bossdead = true;
			pc.NowBoss = false;
			if (hp > 0) ButtonController_Stop.dabosshp = hp;
			else { PlayerController3D.nextboss = true; Destroy(transform.parent.gameObject); }
		}
	}
	
	public void btl_ins()
	{
		btlPrefab = GameObject.Instantiate(btl,btlpos.transform.position,btlpos.transform.localRotation);
		// Damage is one 800th of max hp, so 800 max hp gives 1 per bullet.
		btlPrefab.GetComponent<BtlHurt>().Hurt = oldhp / 800;
		btlPrefab.name = "boss5_xiaobtl";//测试用，可以弃之不用
	}
	
	void myhp()
	{
		// The Image is looked up again every step, and the fill is hp / oldhp.
		transform.Find("hp/hp/Image").GetComponent<Image>().fillAmount =(float) (this.hp / oldhp);
	}

	public void jiguang_ins()
	{
		jiguang_tip.SetActive(true);
		// The warning shows for 2 seconds before the laser fires; tip_time restarts when the
		// warning is switched off (sanhua_tipOff).
		tip_time += Time.deltaTime;
		if (tip_time >= 2)
		{
			jiguangattack = true;
			if (jiguangattack)
			{
				jiguang[0].SetActive(true);
				RaycastHit hit;
				// The ray points along -z from jiguang[2] and reaches 1000 units. Each call that
				// hits the player costs 5% of the player's max hp and moves jiguang[1] to the hit
				// point. When nothing is hit, jiguang[1] is parked at local (0, −600, 0).
				Ray ray = new Ray(jiguang[2].transform.position, new Vector3(0, 0, -1));
				if(Physics.Raycast(ray, out hit, 1000, LayerMask))
				{
					if (hit.collider.name == GamePref.sInstance.ChooseName_Player)
					{
						jiguang[1].transform.position = hit.point;
						PlayerPengZhuang.hp -= GameUpdateCenter.PlayerHp玩家Hp(GamePref.sInstance.PlayerHpLevel) * 0.05f;
					}
				}
				else
				{
					jiguang[1].transform.localPosition = new Vector3(0, -600, 0);
				}
				
			}
		}
	}
	public void jiguang_des()
	{
		// The laser image is hidden only while jiguangattack is false.
		if (jiguangattack == false)
		{
			jiguang[0].SetActive(false);
		}
	}

	public void tip()
	{
		jiguang_tip.SetActive(true);
	}

	public void attackover()
	{
		// Clearing the flag lets sanbtl_ins spawn the next middle bullet.
		attackOver = false;
	}
	public void sanhua_tipOff()
	{
		jiguang_tip.SetActive(false);
		tip_time = 0;
	}

	//中子弹
	public void sanbtl_ins()
	{
		// Only one middle bullet spawns per cycle; later calls return until attackover runs.
		if (attackOver == false)
		{
			attackOver = true;
			zhong_tip.SetActive(true);
			// The bullet spawns at the boss's own position, using btlpos's local rotation.
			btlPrefab = GameObject.Instantiate(sanbtl,transform.position,btlpos.transform.localRotation);
			btlPrefab.name = "boss5_zhongbtl";
		} else
		{
			return;
		}
		
	}

	void OnTriggerEnter(Collider other)
	{
		// Damage rules match the cruise-missile boss, except that the hp bar sits under this
		// object instead of the parent.
		if(transform.parent.GetComponent<boss5_move>().isattack)
		{
			if(other.gameObject.tag == "FX")//子弹碰撞
			{
				transform.Find("hp").gameObject.SetActive(true);
				if (other.gameObject.GetComponent<ZiDan3D_Controller>().attack)
				{
					hp -= GameUpdateCenter.GetFire火力() * 2d;
				}
				else
				{
					hp -= GameUpdateCenter.GetFire火力();
				}
	        } else if(other.gameObject.tag == "miss")//碰撞导弹
			{
				transform.Find("hp").gameObject.SetActive(true);
				hp -= GameUpdateCenter.Playermiss导弹道具伤害(GamePref.sInstance.missLevel);
			} else if (other.tag == "playbtl")
			{
				transform.Find("hp").gameObject.SetActive(true);
				hp -= GameUpdateCenter.Playerjipao机炮道具伤害(GamePref.sInstance.jipaoHurtLevel);
			}
		}
	}
}
