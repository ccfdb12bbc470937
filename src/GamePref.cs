/*
 * Keeps the game's persistent player data in Unity PlayerPrefs behind a single lazily created
 * instance reached through sInstance. Almost every property stores its value under a key equal to
 * its own name, and returns a static default field until that key is first written; several
 * setters raise a DDEvent after storing. The constructor collects resource names, builds an index
 * order and the skin names, then calls Init. On the first launch Init seeds the skin, obstacle and
 * damage dictionaries; on later launches it reads them back through DuQu. Writes go through Save,
 * which merges a burst of writes into one delayed PlayerPrefs.Save while the game is running.
 */
using System.Collections.Generic;
using DD;
using DG.Tweening;
using System;
using UnityEngine;
using System.Reflection;
/// <summary>
/// 存储数据到本地
/// </summary>
public class GamePref
{


	private static int _MaxOpenedLevel = 1000;
	/// <summary>
	/// Fallback for CurrentLevel, returned only while PlayerPrefs has no "CurrentLevel" key; the
	/// CurrentLevel setter never updates it.
	/// </summary>
	private static int _CurrentLevel = 1;

	public static readonly bool USE_BOTTOM_BANNER = false;
	public const double CONST_MINUTE_PER_ENERGY_恢复一能量需多少分钟 = 5d;

	/// <summary>
	/// The underscored statics here and throughout are fallbacks handed to the Get*Default helpers.
	/// Properties read them only while the matching key is absent. Apart from the setters of Old,
	/// Daymoney and ForeverTime, no setter writes a static back.
	/// </summary>
	private static int _ZuanShiNum = 0;
	private static string _ZuanShiMoney = "0";
	/// <summary>
	/// Holds the single instance, created on the first read of sInstance and reused afterwards.
	/// </summary>
	private static GamePref _pref = null;
	private static bool _isBuyToCloseGuangGao = false;
	private static bool _isChoose = false;
	private static int _bestScore = 0;
	/// <summary>
	/// Never assigned, so Get转盘Num falls back to the int default 0 until its key is stored.
	/// </summary>
	private static int _get转盘Nnm;
	private static bool _isInited = false;
	/// <summary>
	/// Defaults to true, so on a fresh install the constructor skips parsing the stored
	/// "foreverTime" string.
	/// </summary>
	private static bool _isZhuanPanTimeEnd = true;
	private static bool _isMusicPlay = true;
	private static bool _isVibratePlay = true;
	/// <summary>
	/// Never assigned, so ChooseName_Player reads null until its key is written; NamesInit relies
	/// on that null to store "Player_0".
	/// </summary>
	private static string _chooseName_Player;
	/// <summary>
	/// Filled by the constructor after Init. is是否能够购买 indexes it with a skin number minus one, so
	/// its 12 entries line up with Player_1 to Player_12.
	/// </summary>
	private static int[] zuan_Nums;
	private static int _isFirst;
	#region test



	/// <summary>
	/// These six name arrays stay null until NamesInit fills each one with the names of the
	/// Transform assets under a Resources folder; that happens only when the constructor runs in
	/// play mode.
	/// </summary>
	internal string[] zaPT3D_names = null;
	internal string[] zaBl3D_names = null;
	internal string[] lz3D_names = null;
	internal string[] fireLZImpart_names = null;
	internal string[] fireLZMuzz_names = null;
	internal string[] fireLZPro_names = null;

	/// <summary>
	/// 穿过多少关卡，，，会把一些障碍解锁   1/20
	/// </summary>
	public int Num不死亡穿过关卡数量 = 0;

	/// <summary>
	/// The 13 skin keys Player_0 to Player_12. DuQu reads one stored bool per name, so this must be
	/// set before Init reaches DuQu, which the constructor does only in play mode.
	/// </summary>
	public string[] Player_names; 

	public int BG_ranIndex;

	/// <summary>
	/// The constructor replaces this with a 37-entry ordering of 0 to 36; the initial empty list
	/// remains only when construction happens outside play mode.
	/// </summary>
	public List<int> wxIndex = new List<int> ();
	/// <summary>
	/// Collects the obstacle indexes whose unlock flag is true. Init adds to it on the first launch
	/// and DuQu on later ones, each only when ZA是否解锁 starts empty, so each index is added at most
	/// once per instance.
	/// </summary>
	public List<int> index已解锁障碍物 = new List<int> ();

	#endregion


	
	/// <summary>
	/// Runs once, from the first sInstance read. The play-mode block comes before Init because DuQu
	/// reads Player_names. Outside play mode Player_names stays null and wxIndex stays empty.
	/// </summary>
	private GamePref() {

		if (Application.isPlaying) {
			// NamesInit also reads ChooseName_Player and, on a fresh install, writes "Player_0"
			// through its setter. That schedules a save and raises Player_选择模型变化 while the
			// instance is still being constructed.
			NamesInit();


			// The 18 listed indexes come first, in this order; the loop below appends every other
			// value from 0 to 36 in ascending order, giving 37 distinct entries. For example,
			// after the final 2 the list continues 0, 4, 6, 7.
			int[] Indexs = {5, 28, 1, 3, 12, 13, 25, 27, 15, 34, 35, 36, 33, 32, 31, 30, 29, 2};
			wxIndex = new List<int>(Indexs);

			// The bound 37 fixes the entry count. Contains stops the appended values from
			// repeating any of the 18 leading ones, so raising the bound only adds the new indexes
			// at the end.
			for (int i = 0; i < 37; i++) {
				if (!wxIndex.Contains(i))
					wxIndex.Add(i);
			}

		
	
			// The names follow the pattern Player_N. is是否能够购买 strips the first seven characters of
			// such a key and parses the rest as an int, so a name outside this pattern would make
			// that parse throw.
			Player_names = new string[] {"Player_0", "Player_1", "Player_2", "Player_3", "Player_4", "Player_5","Player_6",
			"Player_7","Player_8","Player_9","Player_10","Player_11","Player_12"};




			// The stored time is parsed only while IsZhuanPanTimeEnd reads false; TSInit also
			// caches the parsed value in the static foreverTime.
			if (!IsZhuanPanTimeEnd) {
				foreverTime = TSInit (PlayerPrefs.GetString ("foreverTime"));
			}
		}
		// Runs in both play and edit mode; the persisted IsInited flag decides whether Init seeds
		// defaults or loads stored values.
		Init ();
		// Assigned after Init, which does not read it. Player_1 maps to index 0 (600) and
		// Player_12 to index 11 (6666).
		zuan_Nums = new int[] {600, 800, 1000, 1200, 1500, 2000, 2500, 4000,6666,6666,6666,6666};




	}

	/// <summary>
	/// Creates the instance on first access and returns the cached one afterwards. The whole
	/// constructor runs inside that first get, including resource loading and any seeding writes
	/// from Init.
	/// </summary>
	public static GamePref sInstance {
		get {
			if (_pref == null) {
				_pref = new GamePref ();
			}
			return _pref;
		}
	}

	/// <summary>
	/// Chooses between seeding and loading by the persisted IsInited flag, not by the dictionaries.
	/// When the "IsInited" key is absent or false, it writes true first, then fills each empty
	/// dictionary with defaults and stores them. Otherwise it calls DuQu. A second call on the same
	/// instance therefore goes to DuQu, which fills only dictionaries that are still empty, such as
	/// 日常收益; the seeding branch never fills that one.
	/// </summary>
	internal void Init() {
		if (!IsInited) {
			IsInited = true;




			// Only Player_0 starts unlocked. CunChu_Player then writes all 13 flags under the bare
			// skin names.
			if (Player_Dic.Count == 0) {
				Player_Dic.Add ("Player_0", true);
				Player_Dic.Add ("Player_1", false);
				Player_Dic.Add ("Player_2", false);
				Player_Dic.Add ("Player_3", false);
				Player_Dic.Add ("Player_4", false);
				Player_Dic.Add ("Player_5", false);
				Player_Dic.Add ("Player_6", false);
				Player_Dic.Add ("Player_7", false);
				Player_Dic.Add ("Player_8", false);
				Player_Dic.Add ("Player_9", false);
				Player_Dic.Add ("Player_10", false);
				Player_Dic.Add ("Player_11", false);
				Player_Dic.Add ("Player_12", false);
				CunChu_Player ();
			
			}

			//障碍 
			if (ZA是否解锁.Count == 0) {
				// Seeds 28 obstacle flags for keys 0 to 27 with only index 5 unlocked, and records
				// 5 in index已解锁障碍物. CunChu_ZA sits inside the loop, so each pass rewrites every
				// entry added so far; after the last pass all 28 keys are stored.
				for (int i = 0; i < 28; i++) {
					if (i == 5) {
						ZA是否解锁.Add (i, true);
						index已解锁障碍物.Add (i);
					} else {
						ZA是否解锁.Add (i, false);
					}
					CunChu_ZA ();
				}
			}
			// A second 28-entry table holding ints, again with only index 5 set to 1. SettingZA
			// stores each entry as the index followed by 障碍, for example "5障碍" = 1; DuQu reads
			// back the same keys.
			if (XZA障碍解锁.Count == 0) {
				for (int i = 0; i < 28; i++) {
					if (i == 5)
						XZA障碍解锁.Add (i, 1);
					else
						XZA障碍解锁.Add (i, 0);
					SettingZA (i.ToString (), XZA障碍解锁 [i]);
				}
			}
			// Seeds 200 entries, with index 0 set to 1 and the rest 0, stored under 等级 followed by
			// the index, for example "等级0" = 1. SettingHurt does not schedule a save for these
			// writes.
			if (Hurt伤害.Count == 0) {
				for (int i = 0; i < 200; i++) {
					if (i == 0)
						Hurt伤害.Add (i, 1);
					else
						Hurt伤害.Add (i, 0);
					SettingHurt (i.ToString (), Hurt伤害 [i]);
				}
			}
		
		
		
		} else {
			// Reached whenever the IsInited key already reads true, including a repeat call on
			// this same instance.
			DuQu ();
		}



	}

	/// <summary>
	/// Writes every skin flag under its own name through SetBool, so each call also triggers Save.
	/// Code that changes Player_Dic directly must call this, or use SettingPlayerDic, for the
	/// change to be stored.
	/// </summary>
	void CunChu_Player() {
		foreach (var item in Player_Dic) {


			SetBool (item.Key, item.Value);

		}
	}

	/// <summary>
	/// Stores each obstacle flag under its bare index as a string, for example key "5". DuQu reads
	/// back only indexes 0 to 27, so entries above 27 are written but not loaded on the next
	/// launch.
	/// </summary>
	public void CunChu_ZA() {
		foreach (var item in ZA是否解锁) {

			SetBool ("" + item.Key, item.Value);

		}
	}

	/// <summary>
	/// Removes the "_num穿过关卡数量" key, then rewrites every skin and obstacle flag from the current
	/// dictionaries.
	/// </summary>
	void OnApplicationQuit() {
		PlayerPrefs.DeleteKey ("_num穿过关卡数量");
		CunChu_Player ();
		CunChu_ZA ();


	}

	/// <summary>
	/// 读取本地数据
	/// </summary>
	void DuQu() {

		//皮肤
		if (Player_Dic.Count == 0) {
			// Reads each skin flag through GetBool, which logs an error and returns false for any
			// name whose key was never written.
			for (int i = 0; i < Player_names.Length; i++) {
				Player_Dic.Add (Player_names [i], GetBool (Player_names [i]));
			}
		}
		//障碍
		if (ZA是否解锁.Count == 0) {
			// Rebuilds the obstacle flags from keys "0" to "27" and pushes each index that reads
			// true onto index已解锁障碍物. A stored -1 and a stored 0 both read as false.
			for (int i = 0; i < 28; i++) {
				ZA是否解锁.Add (i, GetBool ("" + i));
				if (GetBool ("" + i))
					index已解锁障碍物.Add (i);
			}
		}

		if (日常收益.Count == 0) {
			// The bound is inclusive, so this loads 1000 entries, keys "0money" to "999money".
			// Missing keys come back as PlayerPrefs' default 0, and each float is widened to
			// double.
			for (int i = 0; i <= 999; i++) {
				日常收益 [i] = PlayerPrefs.GetFloat (i + "money");
			}
		}
		if (XZA障碍解锁.Count == 0) {
			// GetInt returns 0 for a missing key, so an obstacle never written by SettingZA loads
			// as 0.
			for (int i = 0; i < 28; i++) {
				XZA障碍解锁 [i] = PlayerPrefs.GetInt (i + "障碍");
			}
		}
		if (Hurt伤害.Count == 0) {
			// Reads back the 200 values SettingHurt stores under 等级 plus the index; absent ones
			// load as 0.
			for (int i = 0; i < 200; i++) {
				Hurt伤害 [i] = PlayerPrefs.GetInt ("等级" + i);
			}
		}
	}







	/// <summary>
	/// The key is the property name. Inside an accessor, GetCurrentMethod reports
	/// get_ChooseName_Player or set_ChooseName_Player, and Substring(4) drops the four-character
	/// get_ or set_ prefix. Every name-keyed property below works this way, so renaming a property
	/// moves its data to a new key and the old value is no longer read.
	/// </summary>
	public string ChooseName_Player {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetStringDefault (name, _chooseName_Player);
		}
		// Stores the name first, then raises Player_选择模型变化 with it, so a listener that reads
		// ChooseName_Player sees the value it was sent.
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetString (name, value);
			DDEvent.SendEvent (GameEventType.Player_选择模型变化, value);
		
		}
	}

	/// <summary>
	/// String-typed fallback. This property and PlayerHpNeddmoneys use their own keys, separate
	/// from the int properties PlayerHpte and PlayerHpNeedmoney further down.
	/// </summary>
	static string _PlayerHptes = "0";

	public string PlayerHptes {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetStringDefault (name, _PlayerHptes);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetString (name, value);
		}
	}

	static string _PlayerHpNeddmoney = "8800";

	/// <summary>
	/// The key is "PlayerHpNeddmoneys", taken from the property name with its trailing s, not from
	/// the field name _PlayerHpNeddmoney.
	/// </summary>
	public string PlayerHpNeddmoneys {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetStringDefault (name, _PlayerHpNeddmoney);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetString (name, value);
		}
	}

	/// <summary>
	/// 是否已经看过此局广告，游戏描述提醒
	/// </summary>
	public bool mIsOnCleanADButton {
		// Uses GetBool rather than GetBoolDefault. Every read before the first set therefore logs
		// an error through both DDLog and Debug.LogError and returns false.
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetBool (name);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetBool (name, value);

		}
	}


	/// <summary>
	/// Strict read with no fallback. A present key is true only when it holds 1, so a false written
	/// by SetBool, stored as -1, reads back false. A missing key is logged as an error before false
	/// is returned.
	/// </summary>
	private bool GetBool(string key) {
		if (PlayerPrefs.HasKey (key)) {

			return PlayerPrefs.GetInt (key) == 1;
		} else {
			DDLog.Log1 ("失败了，没有设置bool默认值key=" + key);
			Debug.LogError ("失败了，没有设置bool默认值key=" + key);
			return false;
		}


	}
	/// <summary>
	/// Stored as a string and parsed with long.Parse in is是否能够购买. Any value written here must be a
	/// whole number in text form, for example "1200"; a non-numeric string makes that parse throw.
	/// </summary>
	public string ZuanShiMoney {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetStringDefault (name, _ZuanShiMoney);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetString (name, value);
		}
	}

	/// <summary>
	/// Separate from the string ZuanShiMoney. The setter stores the value under "ZuanShiNum" before
	/// sending ZS_钻石值变更消息 with it.
	/// </summary>
	public int ZuanShiNum {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _ZuanShiNum);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
			DDEvent.SendEvent (GameEventType.ZS_钻石值变更消息, value);
		}
	}

	/// <summary>
	/// The setter stores whatever it is given without comparing it to the current best, so any
	/// higher-score check has to happen in the caller.
	/// </summary>
	public int BestScore {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _bestScore);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);

			DDEvent.SendEvent (GameEventType.BEST_最高分值变更消息, value);
		}
	}

	/// <summary>
	/// Set by the ForeverTime setter and by each TSInit call, including the constructor's call when
	/// IsZhuanPanTimeEnd is false.
	/// </summary>
	static System.DateTime foreverTime; //首页开始计时的时间

	/// <summary>
	/// Each get parses the stored string again and, through TSInit, also overwrites the static
	/// foreverTime. The key is the fixed "foreverTime".
	/// </summary>
	public System.DateTime ForeverTime {
		// Parsing needs a date string that Convert.ToDateTime accepts, so the setter must have
		// stored one first; otherwise the parse throws FormatException.
		get {
			return TSInit (PlayerPrefs.GetString ("foreverTime"));
		}
		// SetString(DateTime) formats the value as yyyy-MM-dd HH:mm:ss, which drops milliseconds:
		// 12:30:45.678 reads back as 12:30:45.
		set { 
			foreverTime = value;
			SetString (foreverTime);
		}

	}

	/// <summary>
	/// These dictionaries are exposed as the same mutable instances through the properties below;
	/// changing them stores nothing by itself.
	/// </summary>
	Dictionary<string, bool> player_Dic = new Dictionary<string, bool> ();
	Dictionary<int, bool> za是否解锁 = new Dictionary<int, bool> ();
	/// <summary>
	/// Held only in memory and reset to 4 on every launch.
	/// </summary>
	internal float bg_Speed = 4f;
	Dictionary<int, double> money日常收益总数 = new Dictionary<int, double> ();
	Dictionary<int, int> Hurt火力伤害 = new Dictionary<int, int> ();
	Dictionary<int, int> XZA新障碍解锁 = new Dictionary<int, int> ();

	/// <summary>
	/// Returns the live dictionary; changes made through it reach PlayerPrefs only after
	/// CunChu_Player or SettingPlayerDic runs.
	/// </summary>
	public Dictionary<string, bool> Player_Dic {
		get { return player_Dic; }
	}

	public Dictionary<int, bool> ZA是否解锁 {
		get { return za是否解锁; }
	}

	/// <summary>
	/// The indexer adds the key when it is absent, so an unknown name becomes a new entry. Every
	/// skin flag is then rewritten, not just the one that changed.
	/// </summary>
	public void SettingPlayerDic(string key, bool value) {
		player_Dic [key] = value;
		CunChu_Player ();
	}

	public Dictionary<int, int> XZA障碍解锁 {
		get { return XZA新障碍解锁; }
	}

	public Dictionary<int, int> Hurt伤害 {
		get { return Hurt火力伤害; }
	}

	/// <summary>
	/// Writes only to PlayerPrefs, under 等级 plus the key, and leaves Hurt伤害 unchanged. It schedules
	/// no Save, so the value waits for the next PlayerPrefs.Save to reach disk.
	/// </summary>
	public void SettingHurt(string key, int value) {
		PlayerPrefs.SetInt ("等级" + key, value);
	}

	public Dictionary<int, double> 日常收益 {
		get { return money日常收益总数; }
	}

	/// <summary>
	/// Narrows the double to float before storing, which keeps about seven significant digits:
	/// 12345678.9 is stored as 12345679. Like SettingHurt, it neither updates 日常收益 nor calls Save.
	/// </summary>
	public void SettingDayMoney(string key, double value) {
		PlayerPrefs.SetFloat (key + "money", (float)value);
	}

	/// <summary>
	/// The key is the given key followed by 障碍; for example, SettingZA("3", 1) writes "3障碍" = 1.
	/// XZA障碍解锁 is not updated here, and no save is scheduled.
	/// </summary>
	public void SettingZA(string key, int value) {
		PlayerPrefs.SetInt (key + "障碍", value);
	}

	static string old;

	/// <summary>
	/// Unlike most properties, the setter also copies the value into the static old, so the
	/// fallback matches the last value set in this session. RandomChoose随机选择Init compares it with
	/// "Random".
	/// </summary>
	public string Old {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetStringDefault (name, old);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			old = value;
			SetString (name, old);
		}
	}

	/// <summary>
	/// The accessor is named get_Get转盘Num, so after Substring(4) the stored key is "Get转盘Num", with
	/// the Get prefix included.
	/// </summary>
	public int Get转盘Num {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _get转盘Nnm);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
			DDEvent.SendEvent (GameEventType.ZP_转盘得到钻石, value);
		}
	}

	static int _num每关所需要生成的障碍数量 = 8;
	static int _fireIndex = 7;
	static int _rindex = 4;

	/// <summary>
	/// 直接调用
	/// </summary>
	public int Num每关所需要生成的障碍数量 {
		// Stored under "Num每关所需要生成的障碍数量" with a fallback of 8; the setter raises NUM_每关所需要生成的障碍数量
		// after storing.
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _num每关所需要生成的障碍数量);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
			DDEvent.SendEvent (GameEventType.NUM_每关所需要生成的障碍数量, value);
		}
	}

	/// <summary>
	/// Falls back to 7, and RanIndex below to 4, until a value is stored; both setters store before
	/// raising their events.
	/// </summary>
	public int FireIndex {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _fireIndex);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
			DDEvent.SendEvent (GameEventType.FIRE_发射子弹类型, value);
		}
	}

	public int RanIndex {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _rindex);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
			DDEvent.SendEvent (GameEventType.RAN_随机障碍的索引, value);
		}
	}

	/// <summary>
	/// The setter raises RAN_随机障碍的索引, the same event type RanIndex raises, and sends the new
	/// isFirst value with it.
	/// </summary>
	public int isFirst {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _isFirst);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
			DDEvent.SendEvent (GameEventType.RAN_随机障碍的索引, value);
		}
	}

	/// <summary>
	/// Stored without raising any event; the fallback _CurrentLevel is 1.
	/// </summary>
	public int CurrentLevel {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _CurrentLevel);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}

	/// <summary>
	/// A persisted flag: GetBoolDefault returns the static default until the first SetBool, after
	/// which the stored 1 or -1 decides.
	/// </summary>
	public bool IsBuyToCloseGuangGao {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetBoolDefault (name, _isBuyToCloseGuangGao);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetBool (name, value);
		}
	}

	public bool IsChoose
 {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetBoolDefault (name, _isChoose);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetBool (name, value);
		}
	}

	/// <summary>
	/// 当前分数（动态）
	/// </summary>
	/// <value>The current score dqfs.</value>
	public int CurrentScoreDQFS当前分数{ get; set;}


	/// <summary>
	/// currentScore, totalTime, colliderGo, zuanGo and colliderZ are auto-properties held only in
	/// memory. Unlike the name-keyed properties, they start at their type defaults on every launch.
	/// </summary>
	public int currentScore{ get; set;}
	/// <summary>
	/// 游戏总时间
	/// </summary>
	/// <value>The total time.</value>
	public int totalTime {get;set;}



	public GameObject colliderGo{ get; set;}
	public GameObject zuanGo{ get; set;}
	public int colliderZ{ get; set;}

	/// <summary>
	/// Runs only when Old is exactly "Random". It collects every skin whose flag is true and picks
	/// one with Random.Range(0, Count), whose upper bound is exclusive: with 3 unlocked skins it
	/// returns 0, 1 or 2. With no skin unlocked, nothing changes.
	/// </summary>
	public void RandomChoose随机选择Init() {
		if (Old == "Random") {
			List<string> strList = new List<string> ();
			foreach (var item in player_Dic) {
				if (player_Dic [item.Key])
					strList.Add (item.Key);
			}
			if (strList.Count > 0) {
				string key = strList [UnityEngine.Random.Range (0, strList.Count)];
				// The setter already stores the name and raises Player_选择模型变化; the next line
				// raises the same event again with the same key.
				sInstance.ChooseName_Player = key;
				DDEvent.SendEvent (GameEventType.Player_选择模型变化, key);
			}
		}
	}

	/// <summary>
	/// Each array is loaded only while it is still null, so repeated calls do not reload resources.
	/// Resources.LoadAll returns every Transform under the folder, and only their names are kept,
	/// in the order returned.
	/// </summary>
	private void NamesInit() {
		if (zaPT3D_names == null) {
			Transform[] loadList = Resources.LoadAll<Transform> ("3DZhangAi_Prefab/PTZA");
			zaPT3D_names = new string[loadList.Length];
			for (int i = 0; i < loadList.Length; i++) {
				zaPT3D_names [i] = loadList [i].name;
			}
		}
		if (zaBl3D_names == null) {
			Transform[] loadList = Resources.LoadAll<Transform> ("3DZhangAi_Prefab/PTZA");
			zaBl3D_names = new string[loadList.Length];
			for (int i = 0; i < loadList.Length; i++) {
				zaBl3D_names [i] = loadList [i].name;
			}
		}
		if (lz3D_names == null) {
			Transform[] loadList = Resources.LoadAll<Transform> ("LiZi3D/SheXian");
			lz3D_names = new string[loadList.Length];
			for (int i = 0; i < loadList.Length; i++) {
				lz3D_names [i] = loadList [i].name;
			}
		}
		if (fireLZImpart_names == null) {
			Transform[] loadList = Resources.LoadAll<Transform> ("LiZi3D/Fire/Impart");
			fireLZImpart_names = new string[loadList.Length];
			for (int i = 0; i < loadList.Length; i++) {
				fireLZImpart_names [i] = loadList [i].name;
			}
		}
		if (fireLZMuzz_names == null) {
			Transform[] loadList = Resources.LoadAll<Transform> ("LiZi3D/Fire/Muzz");
			fireLZMuzz_names = new string[loadList.Length];
			for (int i = 0; i < loadList.Length; i++) {
				fireLZMuzz_names [i] = loadList [i].name;
			}
		}
		if (fireLZPro_names == null) {
			Transform[] loadList = Resources.LoadAll<Transform> ("LiZi3D/Fire/Pro");
			fireLZPro_names = new string[loadList.Length];
			for (int i = 0; i < loadList.Length; i++) {
				fireLZPro_names [i] = loadList [i].name;
			}
		}
			








		// On a fresh install the getter returns its null fallback, so "Player_0" is written; once
		// any name has been stored, this check is false.
		if (ChooseName_Player == null) {
			ChooseName_Player = "Player_0";
		}
	}







	/// <summary>
	/// Answers for the first locked skin the enumeration reaches and returns at once, so later
	/// locked skins are not checked. If every skin is unlocked, it returns false.
	/// </summary>
	public bool is是否能够购买() {
		foreach (var item in Player_Dic) {
			if (!item.Value) {
				// Remove(0, 7) drops "Player_" and leaves the number: "Player_3" gives 3, which
				// selects zuan_Nums[2] = 1000. With ZuanShiMoney "1200" the result is true; with
				// "900" it is false. A skin number of 0 would index -1, so this relies on Player_0
				// staying unlocked, as seeded.
				int num = int.Parse (item.Key.Remove (0, 7));
				if (long.Parse (ZuanShiMoney) >= zuan_Nums [num - 1]) {
					return true;
				} else
					return false;
			}
		}
		return false;


	}

	/// <summary>
	/// 后台设置开关
	/// </summary>
	public bool IsJieSuo {
		// Falls back to the static isJieSuo, which is false and declared near the end of the
		// class; the value is stored under "IsJieSuo".
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetBoolDefault (name, isJieSuo);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetBool (name, value);
		}
	}

	/// <summary>
	/// The constructor also reads this to decide whether the stored "foreverTime" string is parsed.
	/// </summary>
	public bool IsZhuanPanTimeEnd {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetBoolDefault (name, _isZhuanPanTimeEnd);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetBool (name, value);
		}
	}

	/// <summary>
	/// Stored under "IsInited", so it survives restarts. Init treats a true value as proof that
	/// seeding already happened; clearing PlayerPrefs brings the seeding branch back.
	/// </summary>
	public bool IsInited {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetBoolDefault (name, _isInited);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetBool (name, value);
		}
	}

	/// <summary>
	/// 是否播放音效
	/// </summary>
	/// <value><c>true</c> if is music play; otherwise, <c>false</c>.</value>
	public bool IsMusicPlay {
		// This flag and IsVibratePlay both default to on until first written.
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetBoolDefault (name, _isMusicPlay);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetBool (name, value);
		}
	}

	public bool IsVibratePlay {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetBoolDefault (name, _isVibratePlay);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetBool (name, value);
		}
	}


	#region GetSet主武器速度属性
	/// <summary>
	/// 武器速度的等级
	/// </summary>
	static int _ZWeaponSpeedLevel = 0;

	/// <summary>
	/// This setter and those of ZWeaponHurtLevel, MoneyProfitLevel and MoneyDailyLevel raise an
	/// event after storing; their cost, Ran, te and multiple companions store without one.
	/// </summary>
	public int ZWeaponSpeedLevel {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _ZWeaponSpeedLevel);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
			DDEvent.SendEvent (GameEventType.Btl_主武器攻速等级变更, value);
		}
	}

	/// <summary>
	/// Fallback cost of 78 until a value is stored. After that the stored value is returned, since
	/// no setter updates this static.
	/// </summary>
	static int _ZWeaponSpeedNeedmoney = 78;

	public int ZWeaponSpeedNeedmoney {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _ZWeaponSpeedNeedmoney);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}

	static int _jipaoNeedmoney = 8700;

	public int jipaoNeedmoney {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _jipaoNeedmoney);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}

	static int _ZWeaponRan = 0;

	public int ZWeaponRan {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _ZWeaponRan);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}

	static int _ZWeaponSpeedRan = 0;

	public int ZWeaponSpeedRan{ 
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _ZWeaponSpeedRan);
		}	
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}

	static int _ZWeaponSpeedmultiple = 2;

	public int ZWeaponSpeedmultiple {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _ZWeaponSpeedmultiple);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}

	static int _ZWeaponSpeedte = 0;

	public int ZWeaponSpeedte {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _ZWeaponSpeedte);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}

	#endregion

	#region GetSet主武器火力属性

	/// <summary>
	/// 武器火力的等级   
	/// </summary>
	static int _ZWeaponHurtLevel = 0;

	public int ZWeaponHurtLevel {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _ZWeaponHurtLevel);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
			DDEvent.SendEvent (GameEventType.Btl_主武器火力等级变更, value);
		}
	}

	static int _ZWeaponHurtNeedmoney = 236;

	public int ZWeaponHurtNeedmoney {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _ZWeaponHurtNeedmoney);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}

	static int _ZWeaponHurtRan = 0;

	public int ZWeaponHurtRan {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _ZWeaponHurtRan);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}

	static int _ZWeaponHurt = 1;

	public int ZWeaponHurt {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _ZWeaponHurt);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}

	static int _ZWeaponHurtte = 0;

	public int ZWeaponHurtte {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _ZWeaponHurtte);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}

	static int _ZWeaponHurtmultiple = 2;

	public int ZWeaponHurtmultiple {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _ZWeaponHurtmultiple);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}

	#endregion

	#region GetSet金币价值属性
	/// <summary>
	/// 金币等级
	/// </summary>
	static int _MoneyProfitLevel = 0;

	public int MoneyProfitLevel {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _MoneyProfitLevel);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
			DDEvent.SendEvent (GameEventType.Mon_金币价值等级变更, value);
		}
	}

	static int _MoneyProfitNeedMoney = 235;

	public int MoneyProfitNeedMoney {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _MoneyProfitNeedMoney);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}

	static int _MoneyProfitRan = 0;

	public int MoneyProfitRan {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _MoneyProfitRan);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}

	static int _MoneyProfitte = 0;

	public int MoneyProfitte {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _MoneyProfitte);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}

	#endregion

	#region GetSet日常收益属性
	/// <summary>
	/// 日常收益等级
	/// </summary>
	static int _MoneyDailyLevel = 0;

	public int MoneyDailyLevel {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _MoneyDailyLevel);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
			DDEvent.SendEvent (GameEventType.Mon_日常收益等级变更, value);
		}
	}

	static int _MoneyDailyLevelOld = 0;

	/// <summary>
	/// Uses its own key, separate from MoneyDailyLevel, and raises no event when written.
	/// </summary>
	public int MoneyDailyLevelOld {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _MoneyDailyLevelOld);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}

	static int _MoneyDayNeedMoney = 235;

	public int MoneyDayNeedMoney {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _MoneyDayNeedMoney);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}

	static int _MoneyDaylyRan = 0;

	public int MoneyDaylyRan {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _MoneyDaylyRan);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);

		}
	}

	static int _MoneyDaylyte = 0;

	public int MoneyDaylyte {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _MoneyDaylyte);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}

	#endregion

	#region GetSet复活获得的金币属性
	
	static int _Council = 0;

	/// <summary>
	/// The setter stores the value, then raises Mon_本局获得的金币变更 with the new amount.
	/// </summary>
	public int Council {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _Council);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);

			DDEvent.SendEvent (GameEventType.Mon_本局获得的金币变更, value);
		}
	}

	static double _DayMoney = 0;

	/// <summary>
	/// The getter reads "Daymoney" as a float, falling back to _DayMoney narrowed to float. The
	/// setter only updates that static and writes no key, so once a "Daymoney" key exists, a value
	/// set here is no longer returned.
	/// </summary>
	public double Daymoney {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetFloatDefault (name, (float)_DayMoney);
		}
		set {
			_DayMoney = value;
		}
	}

	static string _OneTime;

	/// <summary>
	/// OneTime, TwoTime, ThreeTime and FourTime are stored as given, with no parsing, and read as
	/// null until written.
	/// </summary>
	public string OneTime {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetStringDefault (name, _OneTime);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetString (name, value);
		}
	}
	#endregion

	#region GetSet玩家血量属性

	static int _PlayerHpLevel = 0;

	public int PlayerHpLevel {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _PlayerHpLevel);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}

	static int _PlayerHpRan = 0;

	public int PlayerHpRan {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _PlayerHpRan);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}

	static int _PlayerHpte = 0;

	public int PlayerHpte {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _PlayerHpte);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}

	static int _PlayerHpNeedmoney = 8800;

	public int PlayerHpNeedmoney {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _PlayerHpNeedmoney);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}

	static int _PlayerHpmultiple = 1;

	public int PlayerHpmultiple {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _PlayerHpmultiple);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}

	static float _playhpg = 0f;

	public float playhpg {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetFloatDefault (name, _playhpg);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetFloat (name, value);
		}
	}

	static float _playhpb = 0.5f;

	public float playhpb {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetFloatDefault (name, _playhpb);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetFloat (name, value);
		}
	}
	#endregion

	#region GetSet角色走动属性
	/// <summary>
	/// The defaults for movement and for the btl, money and daymoney pairs below live only in these
	/// statics. Once a value is stored it is returned instead, so changing a default here has no
	/// effect where the key already exists.
	/// </summary>
	static float _movespeed = 4f;

	public float movespeed {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetFloatDefault (name, _movespeed);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetFloat (name, value);
		}
	}

	static float _rotaspeed = 0.2f;

	public float rotaspeed {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetFloatDefault (name, _rotaspeed);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetFloat (name, value);
		}
	}

	static float _btlmove = 100f;

	public float btlmove {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetFloatDefault (name, _btlmove);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetFloat (name, value);
		}
	}

	static float _btlspeedg = 10f;

	public float btlspeedg {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetFloatDefault (name, _btlspeedg);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetFloat (name, value);
		}
	}

	static float _btlspeedb = 1f;

	public float btlspeedb {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetFloatDefault (name, _btlspeedb);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetFloat (name, value);
		}
	}

	static float _btlhurtg = 1f;

	public float btlhurtg {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetFloatDefault (name, _btlhurtg);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetFloat (name, value);
		}
	}

	static float _btlhurtb = 1f;

	public float btlhurtb {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetFloatDefault (name, _btlhurtb);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetFloat (name, value);
		}
	}

	static float _moneyg = 6f;

	public float moneyg {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetFloatDefault (name, _moneyg);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetFloat (name, value);
		}
	}

	static float _moneyb = 6f;

	public float moneyb {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetFloatDefault (name, _moneyb);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetFloat (name, value);
		}
	}

	static float _daymoneyg = 12f;

	public float daymoneyg {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetFloatDefault (name, _daymoneyg);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetFloat (name, value);
		}
	}

	static float _daymoneyb = 12f;

	public float daymoneyb {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetFloatDefault (name, _daymoneyb);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetFloat (name, value);
		}
	}
	#endregion

	#region GetSet小波浪属性
	/// <summary>
	/// 干扰
	/// </summary>
	static int _missLevel = 0;

	public int missLevel {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _missLevel);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}

	static int _missRan = 0;

	public int missRan {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _missRan);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}

	static int _misste = 0;

	public int misste {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _misste);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}

	static int _missNeedmoney = 8700;

	public int missNeedmoney {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _missNeedmoney);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}
	#endregion

	#region GetSet机枪属性

	/// <summary>
	/// 机枪火力
	/// </summary>
	static int _hpLevel = 0;

	/// <summary>
	/// The key is "hpLevelQ", taken from the property name, while the fallback field is _hpLevel.
	/// </summary>
	public int hpLevelQ {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _hpLevel);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}
	/// <summary>
	/// 机枪速度
	/// </summary>
	static int _citieLevel = 0;

	public int citieLevel {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _citieLevel);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}

	static int _huoliLevel = 0;

	public int huoliLevel {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _huoliLevel);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}

	static int _jipaoSpeedLevel = 0;

	public int jipaoSpeedLevel {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _jipaoSpeedLevel);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}

	static int _jipaoHurtLevel = 0;

	public int jipaoHurtLevel {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _jipaoHurtLevel);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}
	static int _jipaoRan = 0;

	public int jipaoRan {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _jipaoRan);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}
	static int _jipaote = 0;

	public int jipaote {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _jipaote);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}
	static int _gongsuLevel = 0;

	public int gongsuLevel {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _gongsuLevel);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}
	static int _wudiLevel = 0;

	public int wudiLevel {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _wudiLevel);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}

	static int _addMoney = 0;

	public int addMoney { 
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _addMoney);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}
	#endregion

	#region GetSet当前游戏时间属性
	static float _sec = 0f;

	/// <summary>
	/// Each write goes through SetFloat, so while playing it also calls Save. Frequent writes are
	/// merged by Save's pending-call check.
	/// </summary>
	public float Sec {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetFloatDefault (name, _sec);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetFloat (name, value);
		}
	}
	#endregion

	#region GetSet我的精神属性
	/// <summary>
	/// 第三天
	/// </summary>
	static string _ThreeTime;

	public string ThreeTime {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetStringDefault (name, _ThreeTime);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetString (name, value);
		}
	}

	static string _FourTime;

	public string FourTime {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetStringDefault (name, _FourTime);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetString (name, value);
		}
	}

	static int _notspirit = 0;

	public int Notspirit {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _notspirit);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}
	static int _addspirit = 0;

	public int Addspirit {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _addspirit);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}

	#endregion


	#region GetSet启动状态属性
	/// <summary>
	/// 玩家状态,,有启动状态（Playing），也有结束状态（IsStop），结束状态又有完全结束颜色状态（Playout）。
	/// </summary>
	static bool _Playing = false;

	/// <summary>
	/// Playing, Stop and Playout are stored like the other flags, so their last stored values carry
	/// over to the next launch instead of resetting to false.
	/// </summary>
	public bool Playing {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetBoolDefault (name, _Playing);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetBool (name, value);
		}
	}

	static bool _Stop = false;

	public bool Stop {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetBoolDefault (name, _Stop);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetBool (name, value);
		}
	}
	static bool _Playout = false;

	public bool Playout {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetBoolDefault (name, _Playout);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetBool (name, value);
		}
	}

	#endregion


	#region GetSet宝箱属性
	static string _TwoTime;

	public string TwoTime {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetStringDefault (name, _TwoTime);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetString (name, value);
		}
	}

	static int q = 0;

	public int Q {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, q);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}
	static int w = 0;

	public int W {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, w);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}

	static int number = 0;

	public int Number {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, number);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}
	#endregion

	#region GetSet气泡断提示属性
	static bool _IsOneFilm = true;

	public bool IsOneFilm {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetBoolDefault (name, _IsOneFilm);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetBool (name, value);
		}
	}

	static bool _IsOneHelp = true;

	public bool IsOneHelp {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetBoolDefault (name, _IsOneHelp);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetBool (name, value);
		}
	}
	#endregion


	static bool _IsOnLevel = false;

	public bool IsOnLevel {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetBoolDefault (name, _IsOnLevel);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetBool (name, value);
		}
	}


	static int _CountIsOnLevel = 0;

	public int CountIsOnLevel {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _CountIsOnLevel);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}

	static int _bossdeat_0 = 0;

	public int bossdeat_0 {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _bossdeat_0);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}
	static int _lucky = 0;

	public int lucky {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _lucky);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}
	static int _oldlucky = 0;

	public int oldlucky {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _oldlucky);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}

	#region 每个boss的hp属性
	/// <summary>
	/// Eight boss hp values, each under its own key from boss0_hp to boss7_hp with a fallback of
	/// 500; the oldhp set below mirrors them under boss0_oldhp to boss7_oldhp.
	/// </summary>
	static float _boss0_hp = 500f;

	public float boss0_hp {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetFloatDefault (name, _boss0_hp);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetFloat (name, value);
		}
	}

	static float _boss1_hp = 500f;

	public float boss1_hp {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetFloatDefault (name, _boss1_hp);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetFloat (name, value);
		}
	}

	static float _boss2_hp = 500f;

	public float boss2_hp {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetFloatDefault (name, _boss2_hp);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetFloat (name, value);
		}
	}

	static float _boss3_hp = 500f;

	public float boss3_hp {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetFloatDefault (name, _boss3_hp);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetFloat (name, value);
		}
	}

	static float _boss4_hp = 500f;

	public float boss4_hp {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetFloatDefault (name, _boss4_hp);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetFloat (name, value);
		}
	}

	static float _boss5_hp = 500f;

	public float boss5_hp {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetFloatDefault (name, _boss5_hp);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetFloat (name, value);
		}
	}

	static float _boss6_hp = 500f;

	public float boss6_hp {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetFloatDefault (name, _boss6_hp);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetFloat (name, value);
		}
	}

	static float _boss7_hp = 500f;

	public float boss7_hp {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetFloatDefault (name, _boss7_hp);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetFloat (name, value);
		}
	}
	#endregion


	#region 每个boss上次的hp属性
	static float _boss0_oldhp = 500f;

	public float boss0_oldhp {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetFloatDefault (name, _boss0_oldhp);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetFloat (name, value);
		}
	}

	static float _boss1_oldhp = 500f;

	public float boss1_oldhp {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetFloatDefault (name, _boss1_oldhp);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetFloat (name, value);
		}
	}

	static float _boss2_oldhp = 500f;

	public float boss2_oldhp {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetFloatDefault (name, _boss2_oldhp);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetFloat (name, value);
		}
	}

	static float _boss3_oldhp = 500f;

	public float boss3_oldhp {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetFloatDefault (name, _boss3_oldhp);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetFloat (name, value);
		}
	}

	static float _boss4_oldhp = 500f;

	public float boss4_oldhp {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetFloatDefault (name, _boss4_oldhp);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetFloat (name, value);
		}
	}

	static float _boss5_oldhp = 500f;

	public float boss5_oldhp {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetFloatDefault (name, _boss5_oldhp);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetFloat (name, value);
		}
	}

	static float _boss6_oldhp = 500f;

	public float boss6_oldhp {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetFloatDefault (name, _boss6_oldhp);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetFloat (name, value);
		}
	}

	static float _boss7_oldhp = 500f;

	public float boss7_oldhp {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetFloatDefault (name, _boss7_oldhp);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetFloat (name, value);
		}
	}
	#endregion


	/// <summary>
	/// _boss_lvl, _boss_run and _DeadNumber have no initializer, so their fallbacks are 0.
	/// </summary>
	static int _boss_lvl;

	public int boss_lvl {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _boss_lvl);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}

	static int _boss_run;

	public int boss_run {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _boss_run);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}

	static int _DeadNumber;

	public int DeadNumber {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _DeadNumber);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}


	#region GetSet新增加属性
	static int _GuanDao = 0;

	public int GuanDao {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _GuanDao);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}
	static int _TNum = 0;

	public int TNum {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _TNum);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}
	static int _FNum = 0;

	public int FNum {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _FNum);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}
	static int _CNum = 0;

	public int CNum {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _CNum);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}
	static int _ShouYu_num = 0;

	public int ShouYu_num {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _ShouYu_num);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}
	static int _Ren_num = 0;

	public int Ren_num {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _Ren_num);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}
	static int _TuTeng_num = 0;

	public int TuTeng_num {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _TuTeng_num);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}
	static int _ZhongGu_num = 0;

	public int ZhongGu_num {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _ZhongGu_num);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}
	static int _FengHuo_num = 0;

	public int FengHuo_num {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _FengHuo_num);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}
	static int _YiChuan_num = 0;

	public int YiChuan_num {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _YiChuan_num);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}
	static int _XinGe_num = 0;

	public int XinGe_num {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _XinGe_num);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}
	static int _DianBao_num = 0;

	public int DianBao_num {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _DianBao_num);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}
	static int _DianHuaJi_num = 0;

	public int DianHuaJi_num {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _DianHuaJi_num);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}
	static int _G1_num = 0;

	public int G1_num {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _G1_num);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}
	static int _G2_num = 0;

	public int G2_num {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _G2_num);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}

	static int _G3_num = 0;

	public int G3_num {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _G3_num);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}

	static int _G4_num = 0;

	public int G4_num {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _G4_num);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}

	static int _G5_num = 0;

	public int G5_num {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _G5_num);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}

	static int _science_1 = 0;

	public int science_1 {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _science_1);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}
	static int _science_2 = 0;

	public int science_2 {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _science_2);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}

	static bool _science_OK = false;

	public bool science_OK {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetBoolDefault (name, _science_OK);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetBool (name, value);
		}
	}

	static bool _scienceNext = true;

	public bool scienceNext {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetBoolDefault (name, _scienceNext);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetBool (name, value);
		}
	}

	static int _science_num = 0;

	public int science_num {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _science_num);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}
		


	#endregion

	static int _bigboss_ins = 5;

	public int bigboss_ins {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _bigboss_ins);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}

	static int _smallboss_ins = 99;

	public int smallboss_ins {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _smallboss_ins);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}
	static bool _yesgame = true; 

	public bool yesgame {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetBoolDefault (name, _yesgame);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetBool (name, value);
		}
	}

	static int _spirit = 85; 

	public int Spirit {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			return GetIntDefault (name, _spirit);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetInt (name, value);
		}
	}
		


	static float _Punishment = 1f; 

	public float Punishment {
		get {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);

			return GetFloatDefault (name, _Punishment);
		}
		set {
			var name = MethodBase.GetCurrentMethod ().Name.Substring (4);
			SetFloat (name, value);
		}
	}

	/// <summary>
	/// Static, unlike the other readers, but it follows the same rule: the stored float when the
	/// key exists, otherwise the given default.
	/// </summary>
	static float GetFloatDefault(string key, float defaultValue) {
		if (PlayerPrefs.HasKey (key))
			return PlayerPrefs.GetFloat (key);
		else
			return defaultValue;
	}

	/// <summary>
	/// Each setter helper writes to PlayerPrefs at once and then calls Save. Readers see the new
	/// value immediately, even when the disk write is deferred.
	/// </summary>
	private void SetFloat(string key, float num) {
		PlayerPrefs.SetFloat (key, num);
		Save ();
	}

	/// <summary>
	/// Reads true only for a stored 1. Because SetBool writes -1 for false, a key written false
	/// returns false rather than the default.
	/// </summary>
	private bool GetBoolDefault(string key, bool defaultValue) {
		if (PlayerPrefs.HasKey (key)) {
			
			return PlayerPrefs.GetInt (key) == 1;
		} else
			return defaultValue;
	}

	private void SetBool(string key, bool value) {
		// False is stored as -1, not 0. Readers test only for 1, so any other int under the key,
		// including 0, also reads false.
		PlayerPrefs.SetInt (key, value ? 1 : -1);

		Save ();

	}


	/// <summary>
	/// A present key wins even when it holds 0; the fallback applies only to missing keys.
	/// </summary>
	private int GetIntDefault(string key, int defaultValue) {
		if (PlayerPrefs.HasKey (key))
			return PlayerPrefs.GetInt (key);
		else
			return defaultValue;
	}

	private void SetInt(string key, int num) {
		PlayerPrefs.SetInt (key, num);
		Save ();
	}
	/// <summary>
	/// Only a missing key yields the fallback; any stored string is returned unchanged.
	/// </summary>
	private string GetStringDefault(string key, string defaultValue) {
		if (PlayerPrefs.HasKey (key))
			return PlayerPrefs.GetString (key);
		else
			return defaultValue;
	}

	private void SetString(string key, string str) {

		PlayerPrefs.SetString (key, str);
		Save ();
	}


	/// <summary>
	/// Fallback for IsJieSuo, read only through that property.
	/// </summary>
	static bool isJieSuo = false;

	/// <summary>
	/// Overload used by ForeverTime: it always uses the fixed key "foreverTime" and the yyyy-MM-dd
	/// HH:mm:ss pattern, which TSInit parses back.
	/// </summary>
	private void SetString(DateTime da) {
		PlayerPrefs.SetString ("foreverTime", da.ToString ("yyyy-MM-dd HH:mm:ss"));
		Save ();
	}

	/// <summary>
	/// Parses with Convert.ToDateTime and stores the result in foreverTime before returning it. An
	/// unparseable string throws FormatException before the assignment, leaving foreverTime
	/// unchanged.
	/// </summary>
	private DateTime TSInit(string timets) {

		return foreverTime = Convert.ToDateTime (timets);
	}




	/// <summary>
	/// While playing, the first call registers SaveImmediately with DDDelay under the name
	/// "GamePref_Save()", passing 1 as the delay argument. Any later call returns at once while
	/// DelayContains still reports that name, so a burst of setter writes costs one
	/// PlayerPrefs.Save. Outside play mode nothing is scheduled and the save happens right away.
	/// </summary>
	public void Save() {
		if (Application.isPlaying) {
			
			if (DDDelay.DelayContains ("GamePref_Save()")) {
				return;
			}
			DDDelay.DelayCall ("GamePref_Save()", 1, SaveImmediately);
		} else {
			PlayerPrefs.Save ();
		}
	}

	/// <summary>
	/// Flushes PlayerPrefs at once. This is what the delayed call runs, and calling it directly
	/// skips the wait.
	/// </summary>
	public void SaveImmediately() {
		PlayerPrefs.Save ();
	}
}
