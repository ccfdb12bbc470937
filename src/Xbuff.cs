/*
 * Runs a shop panel of seven upgrades that are paid for from GamePref.sInstance.ZuanShiMoney, a
 * balance stored as a string and parsed as a long. Each upgrade has a fill image, a cost label, a
 * button and a particle system; btn and buyon share one index for each upgrade. Start calls Buff道具
 * to draw the fills and cost labels, then btnIsOn to set which buttons can be clicked. Each public
 * upgrade method checks the balance and the level cap, takes the cost, raises a level in GamePref
 * and calls Start again, then xmain.money金币. Two upgrades keep a running base cost plus a random
 * term, which is redrawn after each purchase.
 */
using UnityEngine;
using UnityEngine.UI;

public class Xbuff : MonoBehaviour
{
	/// <summary>
	/// Starts true and is set true by every successful purchase; Update clears it, so the true
	/// value lasts only until this component's next Update.
	/// </summary>
	public static bool isOnBtn = true;
	/// <summary>
	/// Each Header group pairs a fill image, whose fillAmount is the level divided by that
	/// upgrade's cap, with a Text that Buff道具 sets to the cost or to the max-level label.
	/// </summary>
	[Header("导弹")]
	public Image daodan_level_img;
	public Text daodan_needmoney_text;
	[Header("恢复")]
	public Image huifu_level_img;
	public Text huifu_needmoney_text;
	[Header("无敌")]
	public Image wudi_level_img;
	public Text wudi_needmoney_text;
	[Header("机炮")]
	public Image jipao_level_img;
	public Text jipao_needmoney_text;
	[Header("磁铁")]
	public Image citie_level_img;
	public Text citie_needmoney_text;
	[Header("火力")]
	public Image huoli_level_img;
	public Text huoli_needmoney_text;
	[Header("攻速")]
	public Image gongsu_level_img;
	public Text gongsu_needmoney_text;
	/// <summary>
	/// The index order used throughout is 0 daodan, 1 huifu, 2 wudi, 3 jipao, 4 citie, 5 huoli, 6
	/// gongsu. It needs at least seven entries, and each must carry a Button component.
	/// </summary>
	public GameObject[]btn;
	/// <summary>
	/// Uses the same index order as btn; the matching system plays once on each successful
	/// purchase.
	/// </summary>
	public ParticleSystem[] buyon;
	public Xmain xmain;
	public special sp;
	// Use this for initialization
	void Start ()
	{
		// The labels are drawn before the buttons are set. Purchase methods call Start again to
		// repeat both steps after they change the balance or a level.
		Buff道具 ();
		btnIsOn ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Clearing this every frame is what makes isOnBtn a short-lived signal after a purchase,
		// not a lasting state.
		isOnBtn = false;
	}
	//    刷新庭院属性图标
	public void btnIsOn ()
	{
		//===============下面是每个物品的按钮是否可以点击========================//
		if (long.Parse (GamePref.sInstance.ZuanShiMoney) >= GameUpdateCenter.PlayermissNeedMoney导弹升级费用 (GamePref.sInstance.missNeedmoney, GamePref.sInstance.missRan, GamePref.sInstance.misste)) {
			// Each button is enabled exactly when the parsed balance is at least its current cost;
			// level caps are not checked here, only in the purchase methods. long.Parse throws if
			// ZuanShiMoney is not an integer string, and the balance is parsed again for each of
			// the seven tests.
			btn [0].GetComponent <Button> ().interactable = true;
		} else {
			btn [0].GetComponent <Button> ().interactable = false;
		}
		//恢复
		if (long.Parse (GamePref.sInstance.ZuanShiMoney) >= GameUpdateCenter.PlayerhpNeedMoney恢复升级费用 (GamePref.sInstance.hpLevelQ)) {
			btn [1].GetComponent <Button> ().interactable = true;
		} else {
			btn [1].GetComponent <Button> ().interactable = false;
		}
		//无敌
		if (long.Parse (GamePref.sInstance.ZuanShiMoney) >= GameUpdateCenter.Playerwudi无敌升级费用 (GamePref.sInstance.wudiLevel)) {
			btn [2].GetComponent <Button> ().interactable = true;
		} else {
			btn [2].GetComponent <Button> ().interactable = false;
		}
		//机枪
		if (long.Parse (GamePref.sInstance.ZuanShiMoney) >= GameUpdateCenter.PlayerjipaoNeedMoney (GamePref.sInstance.jipaoNeedmoney, GamePref.sInstance.jipaoRan, GamePref.sInstance.jipaote)) {
			btn [3].GetComponent <Button> ().interactable = true;
		} else {
			btn [3].GetComponent <Button> ().interactable = false;
		}
		//磁铁
		if (long.Parse (GamePref.sInstance.ZuanShiMoney) >= GameUpdateCenter.PlayercitieNeedMoney磁铁升级费用 (GamePref.sInstance.citieLevel)) {
			btn [4].GetComponent <Button> ().interactable = true;
		} else {
			btn [4].GetComponent <Button> ().interactable = false;
		}
		//火力
		if (long.Parse (GamePref.sInstance.ZuanShiMoney) >= GameUpdateCenter.PlayerattackNeedMoney火力升级费用 (GamePref.sInstance.huoliLevel)) {
			btn [5].GetComponent <Button> ().interactable = true;
		} else {
			btn [5].GetComponent <Button> ().interactable = false;
		}
		//攻速
		if (long.Parse (GamePref.sInstance.ZuanShiMoney) >= GameUpdateCenter.PlayerattackspeedNeedMoney攻速升级费用 (GamePref.sInstance.gongsuLevel)) {
			btn [6].GetComponent <Button> ().interactable = true;
		} else {
			btn [6].GetComponent <Button> ().interactable = false;
		}
	}

	/// <summary>
	/// Every upgrade follows the same pattern. Below its cap, the cost is shown with one decimal
	/// and a suffix (S above 1000000000, M above 1000000, K from 1000 up) or as a plain number at
	/// 999 or less. At or above the cap, the max-level text is shown. Each test calls the cost
	/// function again instead of keeping the result.
	/// </summary>
	void Buff道具 ()
	{
		// 设置道具图标等级显示开始
		#region daodan_level_img
		daodan_level_img.fillAmount = (float)GamePref.sInstance.missLevel / 40;
		// The S and M tests are strict but the K test is inclusive. A cost of exactly 1000000
		// therefore takes the K branch, and exactly 1000 also shows K.
		if (GamePref.sInstance.missLevel < 40) {
			if (GameUpdateCenter.PlayermissNeedMoney导弹升级费用 (GamePref.sInstance.missNeedmoney, GamePref.sInstance.missRan, GamePref.sInstance.misste) > 1000000000) {
				daodan_needmoney_text.text = (GameUpdateCenter.PlayermissNeedMoney导弹升级费用 (GamePref.sInstance.missNeedmoney, GamePref.sInstance.missRan, GamePref.sInstance.misste) / 1000000000).ToString ("f1") + "S";
			} else if (GameUpdateCenter.PlayermissNeedMoney导弹升级费用 (GamePref.sInstance.missNeedmoney, GamePref.sInstance.missRan, GamePref.sInstance.misste) > 1000000) {
				daodan_needmoney_text.text = (GameUpdateCenter.PlayermissNeedMoney导弹升级费用 (GamePref.sInstance.missNeedmoney, GamePref.sInstance.missRan, GamePref.sInstance.misste) / 1000000).ToString ("f1") + "M";
			} else if (GameUpdateCenter.PlayermissNeedMoney导弹升级费用 (GamePref.sInstance.missNeedmoney, GamePref.sInstance.missRan, GamePref.sInstance.misste) >= 1000) {
				daodan_needmoney_text.text = (GameUpdateCenter.PlayermissNeedMoney导弹升级费用 (GamePref.sInstance.missNeedmoney, GamePref.sInstance.missRan, GamePref.sInstance.misste) / 1000).ToString ("f1") + "K";
			} else if (GameUpdateCenter.PlayermissNeedMoney导弹升级费用 (GamePref.sInstance.missNeedmoney, GamePref.sInstance.missRan, GamePref.sInstance.misste) <= 999) {
				daodan_needmoney_text.text = GameUpdateCenter.PlayermissNeedMoney导弹升级费用 (GamePref.sInstance.missNeedmoney, GamePref.sInstance.missRan, GamePref.sInstance.misste).ToString ();
			}
		} else if (GamePref.sInstance.missLevel >= 40) {
			// Both DD.DDLang.IsCN_OR_TW() and Xmain.isCH must be true for the 最高级 text; any other
			// combination shows Max.
			if (DD.DDLang.IsCN_OR_TW () && Xmain.isCH) {
				daodan_needmoney_text.text = "最高级";
			} else {
				daodan_needmoney_text.text = "Max";
			}
		}
		#endregion
		#region huifu_level_img

		// hpLevelQ runs from 0 to a cap of 4. At level 2 the fill is 2 / 4 = 0.5, and the cast
		// keeps the division fractional.
		huifu_level_img.fillAmount = (float)GamePref.sInstance.hpLevelQ / 4;
		if (GamePref.sInstance.hpLevelQ < 4) {
			if (GameUpdateCenter.PlayerhpNeedMoney恢复升级费用 (GamePref.sInstance.hpLevelQ) > 1000000000) {
				huifu_needmoney_text.text = (GameUpdateCenter.PlayerhpNeedMoney恢复升级费用 (GamePref.sInstance.hpLevelQ) / 1000000000).ToString ("f1") + "S";
			} else if (GameUpdateCenter.PlayerhpNeedMoney恢复升级费用 (GamePref.sInstance.hpLevelQ) > 1000000) {
				huifu_needmoney_text.text = (GameUpdateCenter.PlayerhpNeedMoney恢复升级费用 (GamePref.sInstance.hpLevelQ) / 1000000).ToString ("f1") + "M";
			} else if (GameUpdateCenter.PlayerhpNeedMoney恢复升级费用 (GamePref.sInstance.hpLevelQ) >= 1000) {
				huifu_needmoney_text.text = (GameUpdateCenter.PlayerhpNeedMoney恢复升级费用 (GamePref.sInstance.hpLevelQ) / 1000).ToString ("f1") + "K";
			} else if (GameUpdateCenter.PlayerhpNeedMoney恢复升级费用 (GamePref.sInstance.hpLevelQ) <= 999) {
				huifu_needmoney_text.text = GameUpdateCenter.PlayerhpNeedMoney恢复升级费用 (GamePref.sInstance.hpLevelQ).ToString ();
			}
		} else if (GamePref.sInstance.hpLevelQ >= 4) {
			if (DD.DDLang.IsCN_OR_TW () && Xmain.isCH) {
				huifu_needmoney_text.text = "最高级";
			} else {
				huifu_needmoney_text.text = "Max";
			}
		}

		#endregion
		#region wudi_level_img

		// wudi, citie, huoli and gongsu all use a cap of 3, so each purchase adds a third of the
		// fill; level 1 gives about 0.33.
		wudi_level_img.fillAmount = (float)GamePref.sInstance.wudiLevel / 3;
		if (GamePref.sInstance.wudiLevel < 3) {
			if (GameUpdateCenter.Playerwudi无敌升级费用 (GamePref.sInstance.wudiLevel) > 1000000000) {
				wudi_needmoney_text.text = (GameUpdateCenter.Playerwudi无敌升级费用 (GamePref.sInstance.wudiLevel) / 1000000000).ToString ("f1") + "S";
			} else if (GameUpdateCenter.Playerwudi无敌升级费用 (GamePref.sInstance.wudiLevel) > 1000000) {
				wudi_needmoney_text.text = (GameUpdateCenter.Playerwudi无敌升级费用 (GamePref.sInstance.wudiLevel) / 1000000).ToString ("f1") + "M";
			} else if (GameUpdateCenter.Playerwudi无敌升级费用 (GamePref.sInstance.wudiLevel) >= 1000) {
				wudi_needmoney_text.text = (GameUpdateCenter.Playerwudi无敌升级费用 (GamePref.sInstance.wudiLevel) / 1000).ToString ("f1") + "K";
			} else if (GameUpdateCenter.Playerwudi无敌升级费用 (GamePref.sInstance.wudiLevel) <= 999) {
				wudi_needmoney_text.text = GameUpdateCenter.Playerwudi无敌升级费用 (GamePref.sInstance.wudiLevel).ToString ();
			}
		} else if (GamePref.sInstance.wudiLevel >= 3) {
			if (DD.DDLang.IsCN_OR_TW () && Xmain.isCH) {
				wudi_needmoney_text.text = "最高级";
			} else {
				wudi_needmoney_text.text = "Max";
			}
		}

		#endregion
		#region jipao_level_img

		// jipao's level is the sum of jipaoSpeedLevel and jipaoHurtLevel against a shared cap of
		// 40. For example, speed 20 and hurt 5 give 25 / 40 = 0.625.
		jipao_level_img.fillAmount = (float)(GamePref.sInstance.jipaoSpeedLevel + GamePref.sInstance.jipaoHurtLevel) / 40;
		if (GamePref.sInstance.jipaoSpeedLevel + GamePref.sInstance.jipaoHurtLevel < 40) {
			// Like the missile cost, this cost is computed from the last paid cost
			// (jipaoNeedmoney), the current random term (jipaoRan) and jipaote. It changes only
			// when a purchase stores new values.
			if (GameUpdateCenter.PlayerjipaoNeedMoney (GamePref.sInstance.jipaoNeedmoney, GamePref.sInstance.jipaoRan, GamePref.sInstance.jipaote) > 1000000000) {
				jipao_needmoney_text.text = (GameUpdateCenter.PlayerjipaoNeedMoney (GamePref.sInstance.jipaoNeedmoney, GamePref.sInstance.jipaoRan, GamePref.sInstance.jipaote) / 1000000000).ToString ("f1") + "S";
			} else if (GameUpdateCenter.PlayerjipaoNeedMoney (GamePref.sInstance.jipaoNeedmoney, GamePref.sInstance.jipaoRan, GamePref.sInstance.jipaote) > 1000000) {
				jipao_needmoney_text.text = (GameUpdateCenter.PlayerjipaoNeedMoney (GamePref.sInstance.jipaoNeedmoney, GamePref.sInstance.jipaoRan, GamePref.sInstance.jipaote) / 1000000).ToString ("f1") + "M";
			} else if (GameUpdateCenter.PlayerjipaoNeedMoney (GamePref.sInstance.jipaoNeedmoney, GamePref.sInstance.jipaoRan, GamePref.sInstance.jipaote) >= 1000) {
				jipao_needmoney_text.text = (GameUpdateCenter.PlayerjipaoNeedMoney (GamePref.sInstance.jipaoNeedmoney, GamePref.sInstance.jipaoRan, GamePref.sInstance.jipaote) / 1000).ToString ("f1") + "K";
			} else if (GameUpdateCenter.PlayerjipaoNeedMoney (GamePref.sInstance.jipaoNeedmoney, GamePref.sInstance.jipaoRan, GamePref.sInstance.jipaote) <= 999) {
				jipao_needmoney_text.text = GameUpdateCenter.PlayerjipaoNeedMoney (GamePref.sInstance.jipaoNeedmoney, GamePref.sInstance.jipaoRan, GamePref.sInstance.jipaote).ToString ();
			}
		} else if (GamePref.sInstance.jipaoHurtLevel + GamePref.sInstance.jipaoSpeedLevel >= 40) {
			if (DD.DDLang.IsCN_OR_TW () && Xmain.isCH) {
				jipao_needmoney_text.text = "最高级";
			} else {
				jipao_needmoney_text.text = "Max";
			}
		}

		#endregion
		#region citie_level_img

		citie_level_img.fillAmount = (float)GamePref.sInstance.citieLevel / 3;
		if (GamePref.sInstance.citieLevel < 3) {
			if (GameUpdateCenter.PlayercitieNeedMoney磁铁升级费用 (GamePref.sInstance.citieLevel) > 1000000000) {
				citie_needmoney_text.text = (GameUpdateCenter.PlayercitieNeedMoney磁铁升级费用 (GamePref.sInstance.citieLevel) / 1000000000).ToString ("f1") + "S";
			} else if (GameUpdateCenter.PlayercitieNeedMoney磁铁升级费用 (GamePref.sInstance.citieLevel) > 1000000) {
				citie_needmoney_text.text = (GameUpdateCenter.PlayercitieNeedMoney磁铁升级费用 (GamePref.sInstance.citieLevel) / 1000000).ToString ("f1") + "M";
			} else if (GameUpdateCenter.PlayercitieNeedMoney磁铁升级费用 (GamePref.sInstance.citieLevel) >= 1000) {
				citie_needmoney_text.text = (GameUpdateCenter.PlayercitieNeedMoney磁铁升级费用 (GamePref.sInstance.citieLevel) / 1000).ToString ("f1") + "K";
			} else if (GameUpdateCenter.PlayercitieNeedMoney磁铁升级费用 (GamePref.sInstance.citieLevel) <= 999) {
				citie_needmoney_text.text = GameUpdateCenter.PlayercitieNeedMoney磁铁升级费用 (GamePref.sInstance.citieLevel).ToString ();
			}
		} else if (GamePref.sInstance.citieLevel == 3) {
			// This branch is reached only when citieLevel is exactly 3. A stored value above 3
			// matches neither branch, so the label keeps its previous text.
			if (DD.DDLang.IsCN_OR_TW () && Xmain.isCH) {
				citie_needmoney_text.text = "最高级";
			} else {
				citie_needmoney_text.text = "Max";
			}
		}

		#endregion
		#region huoli_level_img

		huoli_level_img.fillAmount = (float)GamePref.sInstance.huoliLevel / 3;
		if (GamePref.sInstance.huoliLevel < 3) {
			if (GameUpdateCenter.PlayerattackNeedMoney火力升级费用 (GamePref.sInstance.huoliLevel) > 1000000000) {
				huoli_needmoney_text.text = (GameUpdateCenter.PlayerattackNeedMoney火力升级费用 (GamePref.sInstance.huoliLevel) / 1000000000).ToString ("f1") + "S";
			} else if (GameUpdateCenter.PlayerattackNeedMoney火力升级费用 (GamePref.sInstance.huoliLevel) > 1000000) {
				huoli_needmoney_text.text = (GameUpdateCenter.PlayerattackNeedMoney火力升级费用 (GamePref.sInstance.huoliLevel) / 1000000).ToString ("f1") + "M";
			} else if (GameUpdateCenter.PlayerattackNeedMoney火力升级费用 (GamePref.sInstance.huoliLevel) >= 1000) {
				huoli_needmoney_text.text = (GameUpdateCenter.PlayerattackNeedMoney火力升级费用 (GamePref.sInstance.huoliLevel) / 1000).ToString ("f1") + "K";
			} else if (GameUpdateCenter.PlayerattackNeedMoney火力升级费用 (GamePref.sInstance.huoliLevel) <= 999 && GameUpdateCenter.PlayerattackNeedMoney火力升级费用 (GamePref.sInstance.huoliLevel + 1) > 0) {
				huoli_needmoney_text.text = GameUpdateCenter.PlayerattackNeedMoney火力升级费用 (GamePref.sInstance.huoliLevel).ToString ();
			} 
		} else if (GamePref.sInstance.huoliLevel >= 3) {
			if (DD.DDLang.IsCN_OR_TW () && Xmain.isCH) {
				huoli_needmoney_text.text = "最高级";
			} else {
				huoli_needmoney_text.text = "Max";
			}
		}

		#endregion
		#region gongsu_level_img

		// Uses the same layout as the huoli block, with a cap of 3 and a cost that depends only on
		// gongsuLevel.
		gongsu_level_img.fillAmount = (float)GamePref.sInstance.gongsuLevel / 3;
		if (GamePref.sInstance.gongsuLevel < 3) {
			if (GameUpdateCenter.PlayerattackspeedNeedMoney攻速升级费用 (GamePref.sInstance.gongsuLevel) > 1000000000) {
				gongsu_needmoney_text.text = (GameUpdateCenter.PlayerattackspeedNeedMoney攻速升级费用 (GamePref.sInstance.gongsuLevel) / 1000000000).ToString ("f1") + "S";
			} else if (GameUpdateCenter.PlayerattackspeedNeedMoney攻速升级费用 (GamePref.sInstance.gongsuLevel) > 1000000) {
				gongsu_needmoney_text.text = (GameUpdateCenter.PlayerattackspeedNeedMoney攻速升级费用 (GamePref.sInstance.gongsuLevel) / 1000000).ToString ("f1") + "M";
			} else if (GameUpdateCenter.PlayerattackspeedNeedMoney攻速升级费用 (GamePref.sInstance.gongsuLevel) >= 1000) {
				gongsu_needmoney_text.text = (GameUpdateCenter.PlayerattackspeedNeedMoney攻速升级费用 (GamePref.sInstance.gongsuLevel) / 1000).ToString ("f1") + "K";
			} else if (GameUpdateCenter.PlayerattackspeedNeedMoney攻速升级费用 (GamePref.sInstance.gongsuLevel) <= 999) {
				gongsu_needmoney_text.text = GameUpdateCenter.PlayerattackspeedNeedMoney攻速升级费用 (GamePref.sInstance.gongsuLevel).ToString ();
			}
		} else if (GamePref.sInstance.gongsuLevel >= 3) {
			if (DD.DDLang.IsCN_OR_TW () && Xmain.isCH) {
				gongsu_needmoney_text.text = "最高级";
			} else {
				gongsu_needmoney_text.text = "Max";
			}
		}
		#endregion
	}

	//按下道具
	public void daodan导弹升级 ()
	{
		// BtnDown is added on every press, before any check, so a refused purchase still adds one.
		// The other upgrade methods do the same.
		btn [0].AddComponent<BtnDown> ();
		#region  道具导弹按钮
		// A purchase needs both a balance that covers the current cost and missLevel below 40. If
		// either fails, the cap is tested first, so at level 40 the max-level message is logged
		// even when money is also short.
		if (long.Parse (GamePref.sInstance.ZuanShiMoney) >= GameUpdateCenter.PlayermissNeedMoney导弹升级费用 (GamePref.sInstance.missNeedmoney, GamePref.sInstance.missRan, GamePref.sInstance.misste) && GamePref.sInstance.missLevel < 40) {
			if (GamePref.sInstance.IsMusicPlay) {
				GamePool.LevelUp升级属性音乐 (this);
			}
			buyon [0].Play ();
			isOnBtn = true;
			// The cost is computed from the values held before the purchase. Nothing changes
			// between this line and the next, so both lines get the same figure; the next line
			// stores it as the base for the following cost. The new balance is written back as a
			// string.
			GamePref.sInstance.ZuanShiMoney = (long.Parse (GamePref.sInstance.ZuanShiMoney) - (int)GameUpdateCenter.PlayermissNeedMoney导弹升级费用 (GamePref.sInstance.missNeedmoney, GamePref.sInstance.missRan, GamePref.sInstance.misste)).ToString ();
			GamePref.sInstance.missNeedmoney = (int)GameUpdateCenter.PlayermissNeedMoney导弹升级费用 (GamePref.sInstance.missNeedmoney, GamePref.sInstance.missRan, GamePref.sInstance.misste);
			// The random term is redrawn from missLevel before the increment. Buying from level 7
			// to 8 therefore still draws from the lowest range.
			daodan导弹随机数 ();
			// The level is raised last. special then sets the surge, and Start() redraws every
			// label and button from the new state.
			GamePref.sInstance.missLevel = GamePref.sInstance.missLevel + 1;
			sp.Daoju导弹暴涨数 ();
			Start ();
			xmain.money金币 ();
		} else if (GamePref.sInstance.missLevel >= 40 ) {
			// Reached whenever missLevel is 40 or more, whatever the balance.
			Debug.Log ("最高级");
		} else {
			Debug.Log ("钱不够");
		}
		#endregion
	}
	//道具导弹随机数
	void daodan导弹随机数 ()
	{
		// Random.Range with int bounds excludes the upper bound. Levels up to 7 give 10000 to
		// 99999, 8 to 11 give 100000 to 199999, and 12 to 40 give 200000 to 499999; a level above
		// 40 leaves missRan unchanged.
		if (GamePref.sInstance.missLevel <= 7) {
			GamePref.sInstance.missRan = UnityEngine.Random.Range (10000, 100000);
		} else if (GamePref.sInstance.missLevel <= 11) {
			GamePref.sInstance.missRan = UnityEngine.Random.Range (100000, 200000);
		} else if (GamePref.sInstance.missLevel <= 40) {
			GamePref.sInstance.missRan = UnityEngine.Random.Range (200000, 500000);

		}
	}
	//恢复
	public void huifu恢复升级 ()
	{
		btn [1].AddComponent<BtnDown> ();
		#region huifu按钮
		// hpLevelQ has a cap of 4, not the 3 used by wudi, citie, huoli and gongsu. The max-level
		// log below fires only at exactly 4.
		if (long.Parse (GamePref.sInstance.ZuanShiMoney) >= GameUpdateCenter.PlayerhpNeedMoney恢复升级费用 (GamePref.sInstance.hpLevelQ) && GamePref.sInstance.hpLevelQ < 4) {
			if (GamePref.sInstance.IsMusicPlay) {
				GamePool.LevelUp升级属性音乐 (this);
			}
			buyon [1].Play ();
			isOnBtn = true;
			// Unlike the missile and jipao upgrades, this cost depends only on the level, so no
			// base cost or random term is stored. The level is raised after the cost has been
			// deducted at the old level.
			GamePref.sInstance.ZuanShiMoney = (long.Parse (GamePref.sInstance.ZuanShiMoney) - (int)GameUpdateCenter.PlayerhpNeedMoney恢复升级费用 (GamePref.sInstance.hpLevelQ)).ToString ();
			GamePref.sInstance.hpLevelQ = GamePref.sInstance.hpLevelQ + 1;
			Start ();
			xmain.money金币 ();
		} else if (GamePref.sInstance.hpLevelQ == 4) {

			Debug.Log ("最高级");
		} else {
			Debug.Log ("钱不够");
		}

		#endregion
	}

	//无敌
	public void wudi无敌升级 ()
	{
		btn [2].AddComponent<BtnDown> ();
		#region wudi按钮
		// The cost is read at the current wudiLevel for both the check and the deduction, before
		// the level rises.
		if (long.Parse (GamePref.sInstance.ZuanShiMoney) >= GameUpdateCenter.Playerwudi无敌升级费用 (GamePref.sInstance.wudiLevel) && GamePref.sInstance.wudiLevel < 3) {
			if (GamePref.sInstance.IsMusicPlay) {
				GamePool.LevelUp升级属性音乐 (this);
			}
			buyon [2].Play ();
			isOnBtn = true;
			GamePref.sInstance.ZuanShiMoney = (long.Parse (GamePref.sInstance.ZuanShiMoney) - (int)GameUpdateCenter.Playerwudi无敌升级费用 (GamePref.sInstance.wudiLevel)).ToString ();
			GamePref.sInstance.wudiLevel = GamePref.sInstance.wudiLevel + 1;
			Start ();
			xmain.money金币 ();
		} else if (GamePref.sInstance.wudiLevel == 3) {
			Debug.Log ("最高级");
		} else {
			Debug.Log ("钱不够");
		}

		#endregion
	}

	//机炮
	public void jipao机炮升级 ()
	{
		#region  机炮按钮
		btn [3].AddComponent<BtnDown> ();
		// The cap applies to the combined speed and hurt levels, matching the fill shown by
		// Buff道具.
		if (long.Parse (GamePref.sInstance.ZuanShiMoney) >= GameUpdateCenter.PlayerjipaoNeedMoney (GamePref.sInstance.jipaoNeedmoney, GamePref.sInstance.jipaoRan, GamePref.sInstance.jipaote) && GamePref.sInstance.jipaoSpeedLevel + GamePref.sInstance.jipaoHurtLevel < 40) {
			if (GamePref.sInstance.IsMusicPlay) {
				GamePool.LevelUp升级属性音乐 (this);
			}
			buyon [3].Play ();
			isOnBtn = true;
			// Purchases raise jipaoSpeedLevel until it reaches 20 and jipaoHurtLevel after that,
			// so with the shared cap of 40 hurt can also reach 20. Both branches deduct and store
			// the cost the same way, and both redraw jipaoRan before the level rises.
			if (GamePref.sInstance.jipaoSpeedLevel < 20) {
				GamePref.sInstance.ZuanShiMoney = (long.Parse (GamePref.sInstance.ZuanShiMoney) - (int)GameUpdateCenter.PlayerjipaoNeedMoney (GamePref.sInstance.jipaoNeedmoney, GamePref.sInstance.jipaoRan, GamePref.sInstance.jipaote)).ToString ();
				GamePref.sInstance.jipaoNeedmoney = (int)GameUpdateCenter.PlayerjipaoNeedMoney (GamePref.sInstance.jipaoNeedmoney, GamePref.sInstance.jipaoRan, GamePref.sInstance.jipaote);
				jipao机炮随机数 ();
				GamePref.sInstance.jipaoSpeedLevel = GamePref.sInstance.jipaoSpeedLevel + 1;
			} else {
				GamePref.sInstance.ZuanShiMoney = (long.Parse (GamePref.sInstance.ZuanShiMoney) - (int)GameUpdateCenter.PlayerjipaoNeedMoney (GamePref.sInstance.jipaoNeedmoney, GamePref.sInstance.jipaoRan, GamePref.sInstance.jipaote)).ToString ();
				GamePref.sInstance.jipaoNeedmoney = (int)GameUpdateCenter.PlayerjipaoNeedMoney (GamePref.sInstance.jipaoNeedmoney, GamePref.sInstance.jipaoRan, GamePref.sInstance.jipaote);
				jipao机炮随机数 ();
				GamePref.sInstance.jipaoHurtLevel = GamePref.sInstance.jipaoHurtLevel + 1;
			}
			// As in the missile upgrade, this runs after the level change and before Start redraws
			// the panel.
			sp.Daoju机炮暴涨数 ();
			Start ();
			xmain.money金币 ();
		} else if (GamePref.sInstance.jipaoSpeedLevel + GamePref.sInstance.jipaoHurtLevel >= 40) {

			Debug.Log ("最高级");
		} else {
			Debug.Log ("钱不够");
		}
		#endregion
	}

	//机炮随机数
	void jipao机炮随机数 ()
	{
		// Uses the combined level before the increment, and the upper bounds are excluded. Up to 7
		// gives 5000 to 49999, 8 to 11 gives 50000 to 99999, and 12 to 40 gives 100000 to 249999;
		// a sum above 40 leaves jipaoRan unchanged.
		if (GamePref.sInstance.jipaoSpeedLevel + GamePref.sInstance.jipaoHurtLevel <= 7) {
			GamePref.sInstance.jipaoRan = UnityEngine.Random.Range (5000, 50000);
		} else if (GamePref.sInstance.jipaoSpeedLevel + GamePref.sInstance.jipaoHurtLevel <= 11) {
			GamePref.sInstance.jipaoRan = UnityEngine.Random.Range (50000, 100000);
		} else if (GamePref.sInstance.jipaoSpeedLevel + GamePref.sInstance.jipaoHurtLevel <= 40) {
			GamePref.sInstance.jipaoRan = UnityEngine.Random.Range (100000, 250000);
		}

	}

	//磁体
	public void citie磁体升级 ()
	{
		btn [4].AddComponent<BtnDown> ();
		// The citie cost depends only on citieLevel, so the purchase path is just a deduction, a
		// level increase and a redraw.
		if (long.Parse (GamePref.sInstance.ZuanShiMoney) >= GameUpdateCenter.PlayercitieNeedMoney磁铁升级费用 (GamePref.sInstance.citieLevel) && GamePref.sInstance.citieLevel < 3) {
			if (GamePref.sInstance.IsMusicPlay) {
				GamePool.LevelUp升级属性音乐 (this);
			}
			buyon [4].Play ();
			isOnBtn = true;
			// The cost is deducted at the old level; the next line then raises the level, so the
			// following redraw shows the cost of the next step.
			GamePref.sInstance.ZuanShiMoney = (long.Parse (GamePref.sInstance.ZuanShiMoney) - (int)GameUpdateCenter.PlayercitieNeedMoney磁铁升级费用 (GamePref.sInstance.citieLevel)).ToString ();

			GamePref.sInstance.citieLevel = GamePref.sInstance.citieLevel + 1;
			Start ();
			xmain.money金币 ();
		} else if (GamePref.sInstance.citieLevel == 3) {

			Debug.Log ("最高级");
		} else {
			Debug.Log ("钱不够");
		}
	}

	//火力
	public void huoli火力升级 ()
	{
		btn [5].AddComponent<BtnDown> ();
		#region huoli按钮
		// Same rules as citie: the balance must cover the cost at huoliLevel, and huoliLevel must
		// be below 3.
		if (long.Parse (GamePref.sInstance.ZuanShiMoney) >= GameUpdateCenter.PlayerattackNeedMoney火力升级费用 (GamePref.sInstance.huoliLevel) && GamePref.sInstance.huoliLevel < 3) {
			if (GamePref.sInstance.IsMusicPlay) {
				GamePool.LevelUp升级属性音乐 (this);
			}
			buyon [5].Play ();
			isOnBtn = true;
			// The cost is cast to int before being subtracted from the parsed long balance. The
			// result is stored back as a string.
			GamePref.sInstance.ZuanShiMoney = (long.Parse (GamePref.sInstance.ZuanShiMoney) - (int)GameUpdateCenter.PlayerattackNeedMoney火力升级费用 (GamePref.sInstance.huoliLevel)).ToString ();
			GamePref.sInstance.huoliLevel = GamePref.sInstance.huoliLevel + 1;
			Start ();
			xmain.money金币 ();
		} else if (GamePref.sInstance.huoliLevel == 3) {

			Debug.Log ("最高级");
		} else {
			Debug.Log ("钱不够");
		}
		#endregion
	}

	//攻速
	public void gongsu攻速升级 ()
	{
		// This runs before the checks below, in the same way as the other upgrade buttons.
		btn [6].AddComponent<BtnDown> ();
		#region gongsu按钮
		// Same rules as huoli and citie, with the cost taken from gongsuLevel and a cap of 3.
		if (long.Parse (GamePref.sInstance.ZuanShiMoney) >= GameUpdateCenter.PlayerattackspeedNeedMoney攻速升级费用 (GamePref.sInstance.gongsuLevel) && GamePref.sInstance.gongsuLevel < 3) {
			if (GamePref.sInstance.IsMusicPlay) {
				GamePool.LevelUp升级属性音乐 (this);
			}
			buyon [6].Play ();
			isOnBtn = true;
			GamePref.sInstance.ZuanShiMoney = (long.Parse (GamePref.sInstance.ZuanShiMoney) - (int)GameUpdateCenter.PlayerattackspeedNeedMoney攻速升级费用 (GamePref.sInstance.gongsuLevel)).ToString ();
			GamePref.sInstance.gongsuLevel = GamePref.sInstance.gongsuLevel + 1;
			// Redraws labels and buttons from the raised gongsuLevel and the reduced balance
			// before xmain.money金币 runs.
			Start ();
			xmain.money金币 ();
		} else if (GamePref.sInstance.gongsuLevel == 3) {

			Debug.Log ("最高级");
		} else {
			Debug.Log ("钱不够");
		}
		#endregion
	}


}
