/*
 * Runs the spin-wheel scene. Start preloads main with activation held back. A click spins the
 * wheel, which speeds up for two seconds and then slows steadily; when speed reaches zero, the
 * stop angle is mapped to multiplier. That starts a burst of 51 coin effects in addmoney, after
 * which LuckMoney credits the balance, updates level progress and releases the held main scene.
 * Update also redraws the balance every frame in K/M/G/T/P form.
 */
using System.Collections;
using DD;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ZhuanPanRotate : MonoBehaviour {

	private Button but;
	private float speed;
	private int count = 0; // 转盘转一次，停止的时候，该值＋1
	/// <summary>
	/// Per-frame speed step: +15 each frame while speeding up and -12 each frame while slowing
	/// down.
	/// </summary>
	private float mDelta = 3f;

	private float timing = 0;
	public static bool luckymoney = false;

	[Header("金币")]
	public Text moneyNum;
	public GameObject btn;

	[Header("声音")]
	public AudioSource music;

	public GameObject spinAnd;
	public GameObject spinIos;
	public GameObject okAnd;
	public GameObject okIos;
	public GameObject Z;

	bool isAddmoney = false;
	private bool isPause = true;
	public static int multiplier = 0; // 获得金币的变量类型
	public AsyncOperation async;
	void Awake() {
	}

	void Start() {
		// Loading starts here with activation off, so main stays hidden until LuckMoney sets
		// allowSceneActivation.
		async = SceneManager.LoadSceneAsync("main");
		async.allowSceneActivation = false;
		PingTai平台判断();
	}

	void PingTai平台判断() {
		//判断平台－中文Android为集合图片，苹果和国际为单个圆盘图片
		if (DDLang.IsCN_OR_TW() && Xmain.isCH) {
			spinAnd.SetActive(true);
			spinIos.SetActive(false);
			but = GameObject.Find("Canvas/jiazi/Spin_And").GetComponent<Button>();
		} else {
			spinAnd.SetActive(false);
			spinIos.SetActive(true);
			but = GameObject.Find("Canvas/jiazi/Spin_Ios").GetComponent<Button>();
		}
	}

	void Update() {
		// 停止转盘之后要得奖励一次，所以count==1
		if (count > 0) {
			// The slow-down branch sets count on the frame speed crosses zero, so this block runs
			// once, on the next frame. It reads the final z angle into multiplier and lets win
			// start the coin burst.
			music.Stop();
			multiplier = PanDuan(transform.rotation.eulerAngles.z);
			count = 0;
			luckymoney = true;
			but.interactable = false;
			win();
		}

		if (!isPause) {
			// Rotation is scaled by Time.deltaTime, but speed changes by a fixed step per frame.
			// At 60 fps, two seconds of speed-up add about 120 × 15 = 1800 to the starting
			// 100–149.
			transform.Rotate(new Vector3(0, 0, -1) * Time.deltaTime * speed);

			timing += Time.deltaTime;
			if (timing <= 2) { //加速
				speed += 5 * mDelta;
				return;
			} else {
				//减速
				speed -= 4 * mDelta;
				// Speed may end slightly below zero; count becomes 1 and isPause stops further
				// rotation.
				if (speed <= 0) {
					count++;
					isPause = true;
				}
			}
		}
		// The largest matching threshold divides the balance and keeps one decimal digit. For
		// example, 2345678 / 1e6 gives "2.345678.00" and then "2" + ".3" + "M". The appended ".00"
		// makes sure a dot exists for whole quotients, so 5000 becomes "5.00" and then 5.0K.
		if (long.Parse(GamePref.sInstance.ZuanShiMoney) > 1000000000000000) {
			string str_PA = (long.Parse(GamePref.sInstance.ZuanShiMoney) / 1000000000000000.0).ToString(System.Globalization.CultureInfo.InvariantCulture) + ".00";
			int tempPA = str_PA.IndexOf(".");
			moneyNum.text = str_PA.Substring(0, tempPA).Trim() + str_PA.Substring(tempPA, 2).Trim() + "P";
		} else if (long.Parse(GamePref.sInstance.ZuanShiMoney) > 1000000000000) {
			string str_TA = (long.Parse(GamePref.sInstance.ZuanShiMoney) / 1000000000000.0).ToString(System.Globalization.CultureInfo.InvariantCulture) + ".00";
			int tempTA = str_TA.IndexOf(".");
			moneyNum.text = str_TA.Substring(0, tempTA).Trim() + str_TA.Substring(tempTA, 2).Trim() + "T";
		} else if (long.Parse(GamePref.sInstance.ZuanShiMoney) > 1000000000) { 
			string str_GA = (long.Parse(GamePref.sInstance.ZuanShiMoney) / 1000000000.0).ToString(System.Globalization.CultureInfo.InvariantCulture) + ".00";
			int tempGA = str_GA.IndexOf(".");
			moneyNum.text = str_GA.Substring(0, tempGA).Trim() + str_GA.Substring(tempGA, 2).Trim() + "G";
		} else if (long.Parse(GamePref.sInstance.ZuanShiMoney) > 1000000) {
			string str_MA = (long.Parse(GamePref.sInstance.ZuanShiMoney) / 1000000.0).ToString(System.Globalization.CultureInfo.InvariantCulture) + ".00";
			int tempMA = str_MA.IndexOf(".");
			moneyNum.text = str_MA.Substring(0, tempMA).Trim() + str_MA.Substring(tempMA, 2).Trim() + "M";
		} else if (long.Parse(GamePref.sInstance.ZuanShiMoney) >= 1000) {
			string str_KA = (long.Parse(GamePref.sInstance.ZuanShiMoney) / 1000.0).ToString(System.Globalization.CultureInfo.InvariantCulture) + ".00";
			int tempKA = str_KA.IndexOf(".");
			moneyNum.text = str_KA.Substring(0, tempKA).Trim() + str_KA.Substring(tempKA, 2).Trim() + "K";
		} else if (long.Parse(GamePref.sInstance.ZuanShiMoney) <= 999) {
			moneyNum.text = long.Parse(GamePref.sInstance.ZuanShiMoney).ToString();
		}

		addmoney();
	}

	GameObject coin;
	float JStime = 0;
	int jinbiNum = 0;
	/// <summary>
	/// While isAddmoney is set, one pooled effect spawns every 0.02 s. It gets ZuanshiGo and
	/// ZuanShiRotate, is aimed at Z and tweens from (0, 1.23, -410) to a random point within ±2 x
	/// and ±2.3 y in 0.1 s. jinbiNum counts 0 through 50, so 51 effects spawn before LuckMoney
	/// starts.
	/// </summary>
	void addmoney() {
		if (isAddmoney) {
			JStime += Time.deltaTime;
			if (JStime >= 0.02f && jinbiNum <= 50) {
				JStime = 0;
				jinbiNum++;
				coin = GamePool.SpawnMain得到钻石效果(this);
				coin.name = "JinBi";
				coin.transform.rotation = Quaternion.Euler(0f, 0f, 180f);
				coin.transform.localScale = Vector3.one * 0.8f;

				if (!coin.GetComponent<ZuanshiGo>()) {
					coin.AddComponent<ZuanshiGo>();
				}
				coin.GetComponent<ZuanshiGo>().Z = Z;

				if (!coin.GetComponent<ZuanShiRotate>()) {
					coin.AddComponent<ZuanShiRotate>();
				}
				coin.GetComponent<ZuanshiGo>().Main = true;

				coin.transform.position = new Vector3(0, 1.23f, -410);
				coin.transform.DOMove(new Vector3(Random.Range(-2f, 2f), Random.Range(-2.3f, 2.3f), -410), 0.1f, false);
			}

			if (jinbiNum > 50) {
				isAddmoney = false;
				StartCoroutine(LuckMoney());
			}

		}
	}

	/// <summary>
	/// Turns the one-shot luckymoney flag into isAddmoney and clears it, so the burst starts only
	/// once per stop.
	/// </summary>
	void win() {
		if (luckymoney) {
			luckymoney = false;
			isAddmoney = true;
		}
	}
	IEnumerator LuckMoney() {
		GamePref.sInstance.Num不死亡穿过关卡数量++;

		// The credit is multiplier × Council; for example, multiplier 5 and Council 200 add 1000.
		// The result is clamped to the same eighteen-nine cap used in the main menu.
		GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) + multiplier * GamePref.sInstance.Council).ToString();
		if (long.Parse(GamePref.sInstance.ZuanShiMoney) >= 999999999999999999) {
			GamePref.sInstance.ZuanShiMoney = "999999999999999999";
		}

		// Tested before the level increment below, so it looks at the level that was just played.
		if (GamePref.sInstance.CurrentLevel % 2 == 0) {
			GamePref.sInstance.scienceNext = true;
		}
		// YesWinGame either advances the level and clears the death and science counters, or
		// counts one more death; it is cleared in both cases.
		if (PlayerController3D.YesWinGame) {
			GamePref.sInstance.CurrentLevel++;
			GamePref.sInstance.DeadNumber = 0;
			GamePref.sInstance.science_num = 0;
		} else {
			GamePref.sInstance.DeadNumber++;
		}
		PlayerController3D.YesWinGame = false;
		// After a one-second pause, panelsettrue makes main's Start fade its panel, and allowing
		// activation lets the preloaded scene replace this one.
		yield return new WaitForSeconds(1f);
		ButtonController_Main.panelsettrue = true;
		async.allowSceneActivation = true;
	}

	// 获取角度判断奖励
	public int PanDuan(float z) {
		if (z <= 358.3 && z >= 314.5) return 10;
		if (z <= 43.3 || z > 358.3) return 3;
		if (z > 43.3 && z <= 87.7) return 4;
		if (z > 87.7 && z <= 133.6) return 5;
		if (z > 133.6 && z <= 178.8) return 6;
		if (z > 178.8 && z <= 223.6) return 7;
		if (z > 223.6 && z <= 270.6) return 8;
		if (z > 270.6 && z < 314.5) return 9;
		return 0;
	}

	/// <summary>
	/// Ignored while a spin is running. A new spin resets both lucky values, disables the spin
	/// Button component and starts at a speed of 100–149.
	/// </summary>
	public void OnButtonClick() {
		btn.AddComponent<BtnDown>();
		if (isPause) {
			music.Play();
			GamePref.sInstance.oldlucky = 0;
			GamePref.sInstance.lucky = 0;
			but.enabled = false;
			timing = 0;
			speed = Random.Range(100, 150);
			isPause = false;
		}
	}

}
