/*
 * Runs the player's hit points, pickups and the death and revive cycle. Start finds scene objects,
 * resets the shared static flags and rebuilds currentScore, then Update calls hpdead, dead,
 * Jiansu减速, Fuhuo and addmoney in that order each frame. Collisions lower hp, and trigger pickups
 * start buffs through XDJ or send diamonds to the UI. At zero hp, dead freezes movement and hides
 * the model and collider once, guarded by lockCount. A successful reward ad restores half hp, and
 * Fuhuo and ContinueDaoJiShi then turn that into a three-second invulnerable return to play.
 */
using DD;
using DG.Tweening;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class PlayerPengZhuang : MonoBehaviour
{
	/// <summary>
	/// Static, so it is shared with other classes and outlives a scene; Start resets it from
	/// PlayerHpLevel, and any value at or below zero counts as dead.
	/// </summary>
	public static double hp = 100;
	private GameObject zanting_Mask;
	private Text te;
	private int count;
	private PlayerController3D pc3;
	private GameObject zaFactory;

	internal bool isEat吃到道具;
	internal bool isJiSui;
	private Vector3 uiZuan右上角钻石Pos;
	private Canvas canvas;
	private Camera threeCamera;
	private Vector3 oldScale;
	private Transform uiSelf;
	private GameObject tips;
	private GameObject suiFactory;
	private float timer道具持续时间 = 2;
	private Transform daojuParent;
	/// <summary>
	/// Seconds spent in the post-revive window; Fuhuo adds to it while YesFuHuo2 is set and puts it
	/// back to zero at 3.
	/// </summary>
	private float Stime2;

	/// <summary>
	/// Set to request a revive; Fuhuo takes it on the next Update, clears it and sets YesFuHuo2.
	/// </summary>
	public static bool YesFuHuo; //免死复活时无敌

	/// <summary>
	/// True while the three-second invulnerable window after a revive is running; while it is set,
	/// OnTriggerEnter ignores DaoJu pickups.
	/// </summary>
	public static bool YesFuHuo2; //免死复活时无敌
	private Button GameOver;
	private GameObject text_time;
	public static bool isdeat; //免死判断
	public static bool opceshi; //按钮开始计算
	private float opstime;
	public static bool iswudi; //无敌
	public static float iswudi_time; //无敌时间
	public static bool guoguan; //过关
	internal int FuHuoCiShu;
	private float oldmovespeed;
	private int nums;
	private ParticleSystem deadboom;
	private int count添加金币次数; //玩家因障碍物死亡金币计算一次
	internal bool isdead;
	private int count添加幸运; //玩家死亡幸运值计算一次
	/// <summary>
	/// Lets dead() run its death steps only when it is 0; dead() sets it to 1, and Fuhuo and
	/// ContinueDaoJiShi put it back to 0.
	/// </summary>
	private int lockCount;
	internal Camerrota Camerrotation;
	private XDaoJu XDJ;

	public static int leixing;
	/// <summary>
	/// Indexed by the CreatLiZi argument, but only indexes 1 to 3 read from it.
	/// </summary>
	private string[] lz_Names = new string[6] { "baohuzhao", "jiansu", "dead", "daoju", "citie", "jiasu" };

	/// <summary>
	/// Speeds saved by dead() before it zeroes them, and put back by ContinueDaoJiShi.
	/// </summary>
	private float oldMoveSpeed;
	private float oldXSpeed;

	public bool isCanCreat小尾巴 = true;
	public static bool attack;
	public static float attack_time;
	public static bool attackup;
	public static float attackup_time;
	public static bool missfire;
	public static bool btlfire;
	public static bool btlfire_time;

	//人物无敌时间
	private float Stime3 = 3;

	internal int playerhpup;
	public static bool isDonFire;
	private bool moderate;
	internal bool onFuhuo;

	public static bool DotRotation;//障碍摇晃动画

	public static bool isQiu球形检测; // 是否拾取球形吸物
	public static float isQiu球形检测_time; // 是否拾取球形吸物 时间

	/// <summary>
	/// Clears the static buff flags and counters, because static values carry over from the
	/// previous run.
	/// </summary>
	private void Start()
	{
		DotRotation = false;
		attack = false;
		attackup = false;
		missfire = false;
		btlfire = false;

		XDJ = GameObject.Find("Player").GetComponent<XDaoJu>();
		hp = GameUpdateCenter.PlayerHp玩家Hp(GamePref.sInstance.PlayerHpLevel); //hp初始值
		guoguan = false;
		opceshi = false;
		ButtonController_Stop.jisuanNum = 0; // 免费按钮
		ButtonController_Stop.jisuanNum2 = 0;
		isdeat = false; //免死置为初始值
		YesFuHuo = false;
		FuHuoCiShu = 0;
		text_time = GameObject.Find("Canvas/Gameover/GameOver/Text");
		GamePref.sInstance.Council = 0; //将关卡开始重置为0
		count = 0;
		lockCount = 0;

		zanting_Mask = GameObject.Find("Canvas/_Stop");
		GameOver = DDTransform.ddexFindDescendant(gameObject.scene, "Canvas/Gameover/Button").GetComponent<Button>();
		GameOver.onClick.RemoveAllListeners();
		GameOver.onClick.AddListener(GameContinue30钻石复活);

		suiFactory = GameObject.Find("SuiKuaiFactory").gameObject;
		daojuParent = GameObject.Find("Player/DaoJu").GetComponent<Transform>();
		canvas = GameObject.Find("Canvas").GetComponent<Canvas>();
		zaFactory = GameObject.Find("YuanGuan/ZhangAiFactory").gameObject;
		uiZuan右上角钻石Pos = new Vector3(-210, 414.5f, 0);
		uiSelf = GameObject.Find("Canvas/uiSelf").transform;
		threeCamera = GameObject.Find("Player/3DThreeCamera").GetComponent<Camera>();
		pc3 = GameObject.Find("Player").GetComponent<PlayerController3D>();
		oldScale = transform.localScale;

		// Rebuilds the score from cleared levels, scoring the last one highest. Example:
		// CurrentLevel 5 with three cleared gives 18 + 16 + 14 = 48. Each level is clamped to
		// 10..40, so at CurrentLevel 20 the first term, 48, becomes 40.
		if (GamePref.sInstance.Num不死亡穿过关卡数量 == 0)
		{
			//如果不死亡穿过关卡数量为0，那么就直接将玩家方块得分情况清0
			GamePref.sInstance.currentScore = 0;
		}
		else
		{
			GamePref.sInstance.currentScore = 0;
			for (int i = 0; i < GamePref.sInstance.Num不死亡穿过关卡数量; i++)
			{
				int levelScore = 10 + (GamePref.sInstance.CurrentLevel - (i + 1)) * 2;
				levelScore = Mathf.Clamp(levelScore, 10, 40);
				GamePref.sInstance.currentScore += levelScore;
			}
		}

		// Must come after pc3 is assigned, because StateReset初始化状态 reads pc3.isPengZhangAi.
		StateReset初始化状态();
	}

	private void Update()
	{
		// hpdead sets isdead and the flame objects before dead() acts on the same hp value.
		hpdead();
		dead();
		Jiansu减速();

		if (PlayerController3D.YesWinGame)
		{
			isdeat = true;
		}

		Fuhuo();

		addmoney();

		if (isQiu球形检测)
		{
			Qiu球形检测();
		}

		// Turns 2 degrees per frame rather than per second, so the spin rate depends on frame
		// rate.
		if (name == "ball") //检测名字为ball的Product转动
		{
			transform.Rotate(Vector3.forward, 2);
		}
	}

	private void dead() //死亡
	{
		// lockCount keeps this block to one run per death, even though hp stays at or below zero
		// on later frames.
		if (hp <= 0 && lockCount == 0)
		{
			// FuHuoCiShu is 1 only after a revive, so a second death sets isdeat straight away.
			if (FuHuoCiShu == 1)
			{
				isdeat = true;
			}
			DotRotation = true;

			if (GamePref.sInstance.IsMusicPlay)
			{
				GamePool.SpawnFail_失败(this);//失败
			}
			lockCount = 1;
			threeCamera.GetComponent<ColorAdjustEffect>().saturation = 1;
			SC_shakeCamera.shakeCamera();
			pc3.isPengZhangAi = true;
			GetComponent<Rigidbody>().isKinematic = true;
			// pc3.isPengZhangAi was set just above, so this reset clears the buffs but leaves the
			// model and collider hidden.
			StateReset初始化状态();

			// The speeds are saved before they are zeroed; swapping these lines would make
			// ContinueDaoJiShi restore zero speed.
			oldXSpeed = pc3.xSpeed;
			pc3.xSpeed = 0;
			oldMoveSpeed = pc3.moveSpeed;
			pc3.moveSpeed = 0;

			deadboom = GamePool.dahuohua大火花(this);
			deadboom.transform.position = transform.position;
			deadboom.transform.localScale = Vector3.one * 10;
			deadboom.transform.rotation = Quaternion.Euler(-58, 0, 0);

			isCanCreat小尾巴 = false;
			YinCang人物模型(false);
			YinCang碰撞器();

			// Turns off the star and bullet children and pauses obstacle audio. ContinueDaoJiShi
			// starts that audio again.
			GameObject star = GameObject.Find("Player/StarFactory");
			Rigidbody[] starrgs = star.GetComponentsInChildren<Rigidbody>();
			foreach (Rigidbody trg in starrgs)
			{
				trg.gameObject.SetActive(false);
			}

			ZiDan3D_Controller[] bulletcs = GameObject.Find("ZiDanFactory").GetComponentsInChildren<ZiDan3D_Controller>();
			foreach (ZiDan3D_Controller cs in bulletcs)
			{
				cs.gameObject.SetActive(false);
			}

			AudioSource[] zaious = zaFactory.GetComponentsInChildren<AudioSource>();
			foreach (AudioSource zaiou in zaious)
			{
				zaiou.Pause();
			}

			// Makes the same zhangai_ins increment and isCreat flag that passing an obstacle
			// makes.
			GameObject.Find("Player").GetComponent<PlayerController3D>().zhangai_ins += 1;
			PlayerController3D.isCreat = true;
		}
	}

	private void addmoney() //实现复活金币翻倍
	{
		// count添加金币次数 allows a single payout per component instance. JIsuan adds Council once, and
		// Shuangbeijisuan adds it three times over. Example: "100" with Council 25 becomes "125"
		// or "175". If both flags are set, only the first branch pays out.
		if (ButtonController_Stop.JIsuan && count添加金币次数 == 0)
		{
			count添加金币次数 = 1;
			GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) +
												GamePref.sInstance.Council).ToString();

			// The balance is kept as a decimal string and capped at eighteen nines. long.Parse
			// throws if the stored text is not a number.
			if (long.Parse(GamePref.sInstance.ZuanShiMoney) >= 999999999999999999)
			{
				GamePref.sInstance.ZuanShiMoney = "999999999999999999";
			}
		}
		if (ButtonController_Stop.Shuangbeijisuan && count添加金币次数 == 0)
		{
			count添加金币次数 = 1;
			GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) +
												GamePref.sInstance.Council * 3).ToString();

			if (long.Parse(GamePref.sInstance.ZuanShiMoney) >= 999999999999999999)
			{
				GamePref.sInstance.ZuanShiMoney = "999999999999999999";
			}
		}
	}

	private void Fuhuo() //免死判断
	{
		// Starts the revive window. It stops the countdown, resets Stime3, grants invulnerability
		// and smashing, and unlocks dead() for the next death.
		if (YesFuHuo) //复活无敌不判断碰撞
		{
			StopCoroutine("Time_reduce");
			Stime3 = 3;
			iswudi = true;
			isJiSui = true;
			lockCount = 0;
			YesFuHuo = false;
			YesFuHuo2 = true;
		}
		else if (Stime3 <= -1)
		{
			Stime3 = -1;
			GamePref.sInstance.RandomChoose随机选择Init();
		}
		if (YesFuHuo2)
		{
			Stime2 += Time.deltaTime;
			// Ending the window clears iswudi and isJiSui even when a smash pickup set them during
			// the window.
			if (Stime2 >= 3)
			{
				YesFuHuo2 = false;
				iswudi = false;
				isJiSui = false;
				Stime2 = 0;
			}
		}
	}

	private void hpdead() //按钮可用 死亡
	{
		// Runs every frame. Player_0 and Player_8 have two flame objects under the parent and the
		// other models have one; the flames are hidden while hp is at or below zero.
		if (hp <= 0)
		{
			isdead = true;
			if (count添加幸运 == 0)
			{
				// Luck rises by 20 once per death guard, and only if the run earned a nonzero
				// Council.
				if (GamePref.sInstance.Council != 0)
				{
					GamePref.sInstance.lucky += 20;
				}
				count添加幸运 = 1;
			}
			if (name == "Player_0" || name == "Player_8")
			{
				transform.parent.Find("fire0").gameObject.SetActive(false);
				transform.parent.Find("fire1").gameObject.SetActive(false);
			}
			else
			{
				transform.parent.Find("fire0").gameObject.SetActive(false);
			}
		}
		else
		{
			isdead = false;
			if (name == "Player_0" || name == "Player_8")
			{
				transform.parent.Find("fire0").gameObject.SetActive(true);
				transform.parent.Find("fire1").gameObject.SetActive(true);
			}
			else
			{
				transform.parent.Find("fire0").gameObject.SetActive(true);
			}
		}
	}

	private void OnCollisionEnter(Collision other) //玩家碰撞障碍后属性改变
	{
		if (other.gameObject.CompareTag("ZhangAi") ||
			other.gameObject.tag == "GuTi_ZA" ||
			other.gameObject.tag == "eaemybtl" ||
			other.gameObject.tag == "Daodan" ||
			other.gameObject.tag == "eaemy1" ||
			other.gameObject.tag == "sboss" ||
			other.gameObject.tag == "ZhangAierzi" ||
			other.gameObject.tag != "Daodan" ||
			other.gameObject.tag == "boss3_eaemy")
		{
			if (other.gameObject.tag == "eaemy1")
			{
				// Enemy contact damage is fire power times fire rate times 0.25, divided by the
				// level's obstacle count, and it applies even while invulnerable. Example: 10 × 2
				// × 0.25 / 20 = 0.25.
				hp -= GameUpdateCenter.GetFire火力() * GameUpdateCenter.GetShesu射速(GamePref.sInstance.ZWeaponSpeedLevel) * 0.250f /
					GamePref.sInstance.Num每关所需要生成的障碍数量;
			}
			else if (other.gameObject.tag == "Daodan" && !iswudi)
			{
				// A missile kills outright unless invulnerable, shakes the camera and vibrates for
				// 50 ms if vibration is on.
				hp = 0;
				Camerrotation.Shake晃动();
				if (GamePref.sInstance.IsVibratePlay)
				{
					DD.DDVibrator.Vibrate毫秒(50);
				}
			}
			else if (other.gameObject.tag == "ZhangAi")
			{
				// The hp > 0 check stops one more obstacle from lowering hp further on the frame
				// of death.
				if (!iswudi && hp > 0)
				{
					hp -= other.gameObject.GetComponent<ZhangAi3D_Controller>().hp;
				}
			}
			else if (other.gameObject.tag == "GuTi_ZA")
			{
				if (!iswudi)
				{
					hp = 0;
				}
			}
			else if (other.gameObject.tag == "ZhangAierzi")
			{
				if (!iswudi)
				{
					// This collider's controller sits on its parent, so the damage is read from
					// there.
					hp -= other.transform.parent.gameObject.GetComponent<ZhangAi3D_Controller>().hp;
				}
			}
			else if (other.gameObject.tag == "eaemybtl")
			{
				if (!iswudi)
				{
					// Same formula as the eaemy1 case, divided by 3 again. With the same numbers,
					// it gives about 0.083.
					hp -= GameUpdateCenter.GetFire火力() * GameUpdateCenter.GetShesu射速(GamePref.sInstance.ZWeaponSpeedLevel) * 0.250f /
					   GamePref.sInstance.Num每关所需要生成的障碍数量 / 3;
				}
			}
			else if (other.gameObject.tag == "bossbtl")
			{
				if (!iswudi)
				{
					hp -= other.gameObject.GetComponent<BtlHurt>().Hurt;
				}
			}
			else if (other.gameObject.tag == "boss3_eaemy")
			{
				Debug.Log("啊，我被打到了");
				if (!iswudi)
				{
					hp -= other.gameObject.GetComponent<BtlHurt>().Hurt;
				}
			}
			// While smashing, an obstacle with a ZhangAi3D_Controller scores once, guarded by
			// zhangai.isAddScore, and is then broken by zeroing its hp.
			if (isJiSui && other.gameObject.tag != "GuTi_ZA" && other.gameObject.tag != "eaemybtl" &&
				other.gameObject.tag != "Daodan" && other.gameObject.tag != "eaemy1" &&
				other.gameObject.GetComponent<ZhangAi3D_Controller>())
			{
				ZhangAi3D_Controller zhangai = other.gameObject.GetComponent<ZhangAi3D_Controller>();
				if (zhangai.isAddScore && zhangai.count == 0)
				{
					zhangai.isAddScore = false;
					pc3.AddScore分数加一();
					pc3.num穿过障碍数量++;
					pc3.moveSpeed += 0.01f;
					GameObject.Find("Player").GetComponent<PlayerController3D>().zhangai_ins += 1;
					PlayerController3D.isCreat = true;
				}
				// The obstacle is broken whether or not it had already scored.
				zhangai.hp = 0;
			}
		}
	}

	private void Jiansu减速() //减速玩家移速
	{
		// While moderate is true, forward speed is held at zero on every frame.
		if (moderate)
		{
			pc3.moveSpeed = 0;
			if (pc3.moveSpeed <= 0)
			{
				pc3.moveSpeed = 0;
			}
		}
	}

	private void OnTriggerEnter(Collider other)
	{
		// A level-pass trigger scores like a passed obstacle and sets guoguan.
		if (other.gameObject.tag == "GuTI_ZA_G") //过关
		{
			GameObject.Find("Player").GetComponent<PlayerController3D>().IsTesu = false;
			guoguan = true;
			GameObject.Find("Player").GetComponent<PlayerController3D>().zhangai_ins += 1;
			GameObject.Find("Player").GetComponent<PlayerController3D>().open = false;
			PlayerController3D.isCreat = true;
			pc3.AddScore分数加一();
			pc3.num穿过障碍数量++;
		}
		else if (other.gameObject.CompareTag("Zuan")) //收集钻石
		{
			if (GamePref.sInstance.IsMusicPlay)
			{
				GamePool.SpawnEatZuan_吃钻石(this);
			}

			// Stored on GamePref so that ZuanShi钻石动画 can read it. While the magnet is active,
			// Qiu球形检测 collects diamonds instead.
			GamePref.sInstance.zuanGo = other.gameObject;
			if (!isQiu球形检测)
			{
				ZuanShi钻石动画();
			}
		}
		else if (other.gameObject.CompareTag("DaoJu") && !YesFuHuo2) //玩家吃道具出现的动画
		{
			if (GamePref.sInstance.IsMusicPlay)
			{
				GamePool.EatBuff吃Buff音乐(this);//吃Buff音乐
			}
			DaoJuController daoju = other.gameObject.GetComponent<DaoJuController>();
			if (GamePref.sInstance.IsMusicPlay)
			{
				GamePool.SpawnBoLiSui_玻璃碎(this);//玻璃碎
			}
			// Each timed buff starts only if its flag is clear. missile and hpup go through
			// not_timedaoju, and missile sets no flag here.
			if (daoju.leixing == DaoJu_LeiXing.attackup && attack == false)
			{
				XDJ.daoju_ins(3, "attack");
				attack = true;
			}
			else if (daoju.leixing == DaoJu_LeiXing.attackspeed && attackup == false)
			{
				XDJ.daoju_ins(3, "attackup");
				attackup = true;
			}
			else if (daoju.leixing == DaoJu_LeiXing.missile && missfire == false)
			{
				XDJ.not_timedaoju("missile");
			}
			else if (daoju.leixing == DaoJu_LeiXing.stutterer && btlfire == false)
			{
				XDJ.daoju_ins(3, "btlfire");
				btlfire = true;
				timer道具持续时间 = 3;
			}
			else if (daoju.leixing == DaoJu_LeiXing.hpup)
			{
				XDJ.not_timedaoju("hpup");
				// The heal particle is parented to the "huifu" child of the grandparent, and its
				// huifuPos points back at this player.
				ParticleSystem cardebuffhuanxing = GamePool.huifu回血(this);
				cardebuffhuanxing.gameObject.AddComponent<huifuPos>();
				cardebuffhuanxing.transform.position = transform.parent.parent.Find("huifu").transform.position;
				cardebuffhuanxing.transform.localScale = Vector3.one * 5;
				cardebuffhuanxing.transform.gameObject.GetComponent<huifuPos>().play = gameObject;
				cardebuffhuanxing.transform.SetParent(transform.parent.parent.Find("huifu").transform);
				cardebuffhuanxing.transform.localEulerAngles = new Vector3(-90, 0, 180);
				cardebuffhuanxing.name = "huifulizi";
			}
			else if (daoju.leixing == DaoJu_LeiXing.smash && !iswudi)
			{
				isJiSui = true;
				// The smash duration comes from the wudiLevel upgrade; leixing 1 records that
				// smash is the active type.
				XDJ.daoju_ins(GameUpdateCenter.Playerwudi无敌时间(GamePref.sInstance.wudiLevel), "iswudi");
				iswudi = true;
				leixing = 1;
			}
			else if (daoju.leixing == DaoJu_LeiXing.citie && !isQiu球形检测)
			{
				isQiu球形检测 = true;
				XDJ.daoju_ins(GameUpdateCenter.Playercitie磁铁道具时间(GamePref.sInstance.citieLevel), "isQiu");
				CreatLiZi(4);
			}

			// Runs after the grant above, so a buff whose flag is now set reaches daoju_list on
			// every pickup, including the first.
			if (attack && daoju.leixing == DaoJu_LeiXing.attackup)
			{
				XDJ.daoju_list("attack");
			}
			else if (attackup && daoju.leixing == DaoJu_LeiXing.attackspeed)
			{
				XDJ.daoju_list("attackup");
			}
			else if (btlfire && daoju.leixing == DaoJu_LeiXing.stutterer)
			{
				XDJ.daoju_list("btlfire");
			}
			else if (iswudi && daoju.leixing == DaoJu_LeiXing.smash)
			{
				XDJ.daoju_list("iswudi");
			}
			else if (isQiu球形检测 && daoju.leixing == DaoJu_LeiXing.citie)
			{
				XDJ.daoju_list("isQiu");
			}

			// The pickup is destroyed whichever branch ran, even if its buff was already active.
			Destroy(other.gameObject);
		}
		else if (other.gameObject.tag == "education")
		{
			if (GamePref.sInstance.IsOneFilm)
			{
				PlayerController3D.ishelp = true;
			}
		}
		else if (other.gameObject.tag == "BaoXiang")
		{
			other.GetComponent<BaoXiang_anim>().player = gameObject;
		}
	}

	private void OnTriggerStay(Collider other)
	{
		// isDonFire is true only while inside a GTZA trigger; OnTriggerExit clears it.
		if (other.gameObject.tag == "GTZA")
		{
			isDonFire = true;
		}
	}

	private void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "GTZA")
		{
			isDonFire = false;
		}
	}

	private void CreatSmashLZ()
	{
		ParticleSystem ps = GamePool.SpawnSmash击碎(this);
		// worldPositionStays is false, so the local rotation, scale and zero position below are
		// relative to the parent.
		ps.transform.SetParent(transform.parent, false);
		ps.transform.localRotation = Quaternion.Euler(90, 0, 180);
		ps.transform.localScale = Vector3.one * 15;
		ps.transform.localPosition = Vector3.zero;
	}

	/// <summary>
	/// Clears every static buff flag. The model and collider are shown again only when no obstacle
	/// death is in progress.
	/// </summary>
	public void StateReset初始化状态() //还原玩家属性
	{
		iswudi = false;
		attackup = false;
		attack = false;
		btlfire = false;
		isQiu球形检测 = false;
		isJiSui = false;
		if (!pc3.isPengZhangAi)
		{
			DisPlay显示人物模型(true);
			DisPlay显示碰撞器();
		}
	}

	public void ZuanShi钻石动画()
	{
		var ui = canvas.GetComponent<RectTransform>();
		// Projects the stored diamond through the 3D camera into canvas-local coordinates.
		var screenPos = threeCamera.WorldToScreenPoint(GamePref.sInstance.zuanGo.transform.position);
		var localPos = new Vector2();
		localPos.Set(screenPos.x, screenPos.y);
		Vector2 vector2;
		RectTransformUtility.ScreenPointToLocalPointInRectangle(ui, localPos, canvas.worldCamera, out vector2);

		GameObject zuanZhangAiUI = GamePool.SpawnUI钻石(this);

		zuanZhangAiUI.name = "zhangaijinbi";
		zuanZhangAiUI.transform.rotation = Quaternion.Euler(0, 0, 180);
		GamePref.sInstance.zuanGo.SetActive(false);
		zuanZhangAiUI.transform.SetParent(GameObject.Find("Canvas").transform);
		zuanZhangAiUI.layer = 9;
		zuanZhangAiUI.transform.localScale = Vector3.one;
		// The flight to the top-right counter lasts 0.4 s, matching the Invoke delay below, so the
		// count rises as the icon arrives.
		zuanZhangAiUI.transform.DOLocalMove(uiZuan右上角钻石Pos, 0.4f);
		zuanZhangAiUI.transform.DOScale(Vector3.one * 65, 0);
		Invoke("DelayAddZuanNum", 0.4f);
	}

	private void DelayAddZuanNum()
	{
		// Adds one coin value to Council per call, and addmoney later pays Council into the
		// balance.
		ParticleSystem star = GamePool.JinBiDead金币碎块(this);
		star.transform.SetParent(GameObject.Find("Canvas").transform);
		star.transform.localPosition = uiZuan右上角钻石Pos;
		GamePref.sInstance.Council += (int)GameUpdateCenter.GetJinbi金币价值(
			GamePref.sInstance.MoneyProfitLevel); 
	}

	private Vector2 PlayerUI坐标()
	{
		return Vector3.zero;
	}

	private void CreatLiZi(int index) //增益粒子
	{
		// Indexes 0 and 4 switch on effect objects under the grandparent; indexes 1 to 3 spawn
		// pooled particles named from lz_Names.
		if (index == 0)
		{
			transform.parent.parent.Find("baohuzhao").gameObject.SetActive(true);
		}
		else if (index == 1) //减速区
		{
			ParticleSystem jiansuLiZi = GamePool.SpawnCDLZ菜单粒子(this, "LiZi/" + lz_Names[index]);
			jiansuLiZi.transform.localScale = Vector3.one * 0.066f;
			jiansuLiZi.transform.SetParent(daojuParent, true);
			jiansuLiZi.transform.localRotation = Quaternion.Euler(0, 0, 0);
			jiansuLiZi.transform.localPosition = transform.position;
		}
		else if (index == 2) //死亡区域
		{
			ParticleSystem deadLiZi = GamePool.SpawnCDLZ菜单粒子(this, "LiZi/" + lz_Names[index]);
			deadLiZi.transform.localScale = Vector3.one * 2;
			deadLiZi.transform.SetParent(daojuParent, true);
			deadLiZi.transform.localRotation = Quaternion.Euler(0, 0, 0);
			deadLiZi.transform.localPosition = Vector3.zero;
		}
		else if (index == 3)//敲击
		{
			ParticleSystem jisuLiZi = GamePool.SpawnCDLZ菜单粒子(this, "LiZi/" + lz_Names[index]);
			jisuLiZi.transform.localPosition = transform.position;
			jisuLiZi.transform.localScale = Vector3.one;
		}
		else if (index == 4) //磁铁
		{
			transform.parent.parent.Find("citie").gameObject.SetActive(true);
		}
	}

	public void GameContinue游戏继续_OnClick()
	{
		// The click sound plays in the ad callback whatever the result.
		DDAd.sInstance.RewardAdShow(aSuccess =>
		{
			if (GamePref.sInstance.IsMusicPlay)
			{
				GamePool.SpawnButtonClick_按钮点击(this);
			}
		});
	}

	private IEnumerator Time_reduce() //开启复活时间
	{
		// With Stime3 at 3, it shows 3, 2, 1, 0 and -1 a second apart and ends at -2. isdeat is
		// set after the fourth step.
		yield return new WaitForSeconds(1);
		text_time.GetComponent<Text>().text = (int)Stime3 + "";
		Stime3 -= 1;

		yield return new WaitForSeconds(1);
		text_time.GetComponent<Text>().text = (int)Stime3 + "";
		Stime3 -= 1;

		yield return new WaitForSeconds(1);
		text_time.GetComponent<Text>().text = (int)Stime3 + "";
		Stime3 -= 1;

		yield return new WaitForSeconds(1);
		text_time.GetComponent<Text>().text = (int)Stime3 + "";
		Stime3 -= 1;

		isdeat = true;
		yield return new WaitForSeconds(1);
		text_time.GetComponent<Text>().text = (int)Stime3 + "";
		Stime3 -= 1;
	}

	public void GameContinue30钻石复活()
	{
		// onFuhuo is set before the ad, so it stays true even when the ad gives no reward.
		onFuhuo = true;
		StartCoroutine(fuhuoOn());
	}

	private IEnumerator fuhuoOn()
	{
		// The Animator is turned off and a BtnDown added before a 0.1 s wait and the ad request.
		GameOver.gameObject.GetComponent<Animator>().enabled = false;
		GameOver.gameObject.AddComponent<BtnDown>();
		yield return new WaitForSeconds(0.1f);
		DDAd.sInstance.RewardAdShow(yes =>
		{
			// Without a reward, or after a win, nothing is restored and the player stays dead.
			if (!yes)
			{
				return;
			}
			if (!PlayerController3D.YesWinGame)/*不胜利*/
			{

				// Revive hp is half of the level's maximum; for example, 100 gives 50.
				hp = GameUpdateCenter.PlayerHp玩家Hp(GamePref.sInstance.PlayerHpLevel) * 0.5; /*按钮继续游戏*/
				if (GamePref.sInstance.IsMusicPlay)
				{
					GamePool.SpawnFuHuo_复活(this);//30钻石复活
				}
				// Fuhuo takes this request on the next Update and starts the invulnerable window.
				YesFuHuo = true; //复活无敌
				FuHuoCiShu = 1; //复活按钮使用次数
				StartCoroutine(ContinueDaoJiShi());
			}
		});
	}

	//失败复活按钮
	private void EndGame结束游戏()
	{
		if (GamePref.sInstance.IsMusicPlay)
		{
			GamePool.SpawnButtonClick_按钮点击(this);
		}
	}


	private void YinCang人物模型(bool isWeiBaYinCang)
	{
		// Moves this object and every MeshRenderer below it to layer 9. DisPlay显示人物模型 moves them
		// back to layer 8.
		gameObject.layer = 9;
		MeshRenderer[] allRenders = gameObject.transform.GetComponentsInChildren<MeshRenderer>();

		foreach (MeshRenderer render in allRenders)
		{
			render.gameObject.layer = 9;
		}
	}

	private void DisPlay显示人物模型(bool isWeiBaYinCang)
	{
		gameObject.layer = 8;
		MeshRenderer[] allRenders = gameObject.transform.GetComponentsInChildren<MeshRenderer>();

		foreach (MeshRenderer render in allRenders)
		{
			render.gameObject.layer = 8;
		}
	}

	private void YinCang碰撞器()
	{
		GetComponent<Collider>().enabled = false;
	}

	private void DisPlay显示碰撞器()
	{
		GetComponent<Collider>().enabled = true;
	}

	private IEnumerator ContinueDaoJiShi()
	{
		threeCamera.GetComponent<ColorAdjustEffect>().saturation = 1;

		DisPlay显示人物模型(true);

		ZhangAi3D_Controller[] zas = zaFactory.GetComponentsInChildren<ZhangAi3D_Controller>();

		// The revive counts as one passed obstacle before the 0.8 s pause.
		pc3.num穿过障碍数量 += 1; // 给障碍计数 障碍可以再执行
		pc3.moveSpeed += 0.01f;
		yield return new WaitForSeconds(0.8f); //计时时间复活相当于过了一个障碍
		// Unlocks dead() after the pause, then undoes the freeze from dead(): audio, physics,
		// collider and the saved speeds.
		lockCount = 0;


		AudioSource[] aus = zaFactory.GetComponentsInChildren<AudioSource>();
		foreach (AudioSource a in aus)
		{
			a.Play();
		}

		pc3.isPengZhangAi = false;
		isCanCreat小尾巴 = true;
		GetComponent<Rigidbody>().isKinematic = false;
		DisPlay显示碰撞器();
		pc3.moveSpeed = oldMoveSpeed;
		pc3.xSpeed = oldXSpeed;
		DotRotation = false;

		count = 1;
	}

	private void Qiu球形检测()
	{
		// Gathers every collider within 45 units of the player. Each diamond among them is
		// destroyed and flown as a UI icon, and Council rises once per diamond after 0.4 s.
		Collider[] hitColliders = Physics.OverlapSphere(transform.position, 45);

		for (int i = 0; i < hitColliders.Length; i++)
		{
			if (hitColliders[i].gameObject.tag == "Zuan") //吸取钻石产生WalletGameobj
			{
				// Places uiSelf at the player's position on the canvas.
				uiSelf.GetComponent<RectTransform>().anchoredPosition = WorldToUI(gameObject);
				GameObject citieWallet = GamePool.SpawnUI钻石(this);
				if (GamePref.sInstance.IsMusicPlay)
				{
					GamePool.SpawnEatZuan_吃钻石(this);//吃钻石
				}
				Destroy(hitColliders[i].gameObject);
				citieWallet.name = "citiejinbi";
				citieWallet.layer = 9;
				citieWallet.transform.SetParent(GameObject.Find("Canvas/UIZuanFactory").transform);

				var fly = citieWallet.GetComponent<UIZuanFly>();
				if (!fly)
				{
					fly = citieWallet.AddComponent<UIZuanFly>();
				}

				citieWallet.transform.localScale = Vector3.one * 3.8f;
				citieWallet.transform.DOMove(new Vector3(-2.095f, 4.146955f, 0), 0.4f);
				Invoke("DelayAddZuanNum", 0.4f);
			}
		}
	}

	private Vector2 WorldToUI(GameObject go)
	{
		// Same screen-to-canvas projection as ZuanShi钻石动画, applied to any object.
		var ui = canvas.GetComponent<RectTransform>();
		var screenPos = threeCamera.WorldToScreenPoint(go.transform.position);
		var localPos = new Vector2();
		localPos.Set(screenPos.x, screenPos.y);
		Vector2 localUIPos;
		RectTransformUtility.ScreenPointToLocalPointInRectangle(ui, localPos, canvas.worldCamera, out localUIPos);
		return localUIPos;
	}

	private void Qiu钻石加()
	{
		// Adds a single diamond, using the same string storage and cap as addmoney.
		GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) + 1).ToString();
		if (long.Parse(GamePref.sInstance.ZuanShiMoney) >= 999999999999999999)
		{
			GamePref.sInstance.ZuanShiMoney = "999999999999999999";
		}
	}

	private IEnumerator Creat产生小物体尾巴()
	{
		// Drops the first seven characters of the object's name. For example, "Player_3" loads
		// SuiMas/SuiKuaiMa_3; int.Parse throws if the rest is not an integer.
		Material m = DDResourcesDD.Load<Material>("SuiMas/SuiKuaiMa_" + int.Parse(gameObject.name.Remove(0, 7)));
		// Spawns a chunk every 0.023 s until dead() clears isCanCreat小尾巴.
		while (isCanCreat小尾巴)
		{
			GameObject go = GamePool.Spawn小物体碎块尾巴(this);
			go.transform.localScale = Vector3.one * 0.4f;
			go.transform.position = transform.position + new Vector3(0, -2, 0) +
									new Vector3(Random.Range(-0.5f, 0.5f), Random.Range(-0.5f, 0.5f));
			go.transform.DOScale(Vector3.one, 0.3f);
			// With these integer arguments, Random.Range excludes the maximum, so x and y speeds
			// fall between -7 and 6.
			go.GetComponent<Rigidbody>().velocity = new Vector3(Random.Range(-7, 7), Random.Range(-7, 7),
				-1.4f);
			go.GetComponent<MeshRenderer>().material = m;
			go.transform.SetParent(suiFactory.transform);
			yield return new WaitForSeconds(0.023f);
		}

		StopCoroutine("Creat产生小物体尾巴");
	}
}
