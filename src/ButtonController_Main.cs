/*
 * Runs the main menu scene. Awake rolls random values into GamePref's FNum, TNum and CNum. Start
 * finds scene objects, banks any pending wheel reward and sets the tips, hongDian and loadButton
 * from saved state. Each frame, Update re-shows the chosen player preview and counts down the
 * wheel cooldown held in GamePref.ForeverTime. The public click handlers play a click sound when
 * IsMusicPlay is set, then load a scene, open an outside page or start a purchase;
 * GamePref.sInstance carries the shared state between the main, ZhuanPan and shop scenes.
 */
using UnityEngine;
using DD;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using UnityEngine.EventSystems;
// 广告，去广告按钮
public class ButtonController_Main : MonoBehaviour {

	public DDPageView pv;
	Text num;
	GameObject player;
	GameObject smallZhuan;
	GameObject o;
	public GameObject close;

	public GameObject tips_CN;
	public GameObject tips_EN;
	public GameObject hongDian;

	public GameObject[] guans;
	public Material[] mas;
	public static int Music = 0;
	public static bool Musicspawnpool;
	public AudioClip[] Musics;

	public GameObject panel;
	/// <summary>
	/// Set to true by ZhuanPanRotate just before it activates this scene, so Start then fades the
	/// panel to fully transparent black over one second.
	/// </summary>
	public static bool panelsettrue = false;
	public GameObject notspirit;
	public GameObject[] playerpref;
	string[] playname = new string[] { "Player_0", "Player_1", "Player_3", "Player_4", "Player_6", "Player_7", "Player_8" };
	/// <summary>
	/// Index of the preview shown by ShowChosenPreview; Player_3 maps to 2 and Player_6 to 4
	/// because the chosen names skip Player_2 and Player_5.
	/// </summary>
	int pages = 0;
	void Awake()
	{
		// The int overload of Random.Range excludes its upper bound, so FNum is 0, 1 or 2, and
		// TNum is 0–7 when FNum is 0 and 0–8 otherwise.
		GamePref.sInstance.FNum = Random.Range(0, 3);
		if (GamePref.sInstance.FNum == 0)
		{
			GamePref.sInstance.TNum = Random.Range(0, 8);
		}
		else
		{
			GamePref.sInstance.TNum = Random.Range(0, 9);
		}
		// CNum is 2 or 3 when FNum is 1, and 0–3 for the other two FNum values.
		if (GamePref.sInstance.FNum == 1)
		{
			GamePref.sInstance.CNum = Random.Range(2, 4);
		}
		else
		{
			GamePref.sInstance.CNum = Random.Range(0, 4);
		}

	}

	GameObject smallZhuanMask;
	void Start() {
		player = DDTransform.ddexFindDescendant(gameObject.scene, "Canvas/empty").gameObject;
		smallZhuanMask = transform.Find("ZhuanPan/DescMask_Zhuan").gameObject;
		o = DDTransform.ddexFindDescendantGO(gameObject.scene, "Canvas/_main/gameName/Rolling/o");

		// Purchasing is set up on each start so that OnButtonClick_Advert去广告 can call Buy later in
		// this scene.
		DDIap.sInstance.Init();

		// Only the return from the wheel scene sets this flag, so a normal start leaves the panel
		// in its scene state.
		if (panelsettrue)
		{
			panel.SetActive(true);
			panel.GetComponent<Image>().DOColor(new Color(0, 0, 0, 0), 1f);
		}

		SC_shakeCamera.isshakeCamera = false;

		// Reset to zero every time the main menu starts; ZhuanPanRotate.LuckMoney increments it
		// after a spin.
		GamePref.sInstance.Num不死亡穿过关卡数量 = 0;

		// Chinese tips need both the language check and Xmain.isCH to be true; any other
		// combination shows the English tips.
		if (DDLang.IsCN_OR_TW() && Xmain.isCH) {
			tips_CN.SetActive(true);
			tips_EN.SetActive(false);
		} else {
			tips_CN.SetActive(false);
			tips_EN.SetActive(true);
		}


		// A non-zero Get转盘Num is a wheel reward written by TanChuang before it loads this scene.
		// AddZuan adds it to the balance and zeroes it, so a later start does not add it twice.
		if (GamePref.sInstance.Get转盘Num != 0) {
			AddZuan();
		}
		if (GamePref.sInstance.is是否能够购买()) {
			hongDian.SetActive(true);
		}
		else {
			hongDian.SetActive(false);
		}

		// After the first launch, loadButton is shown here only when no reward was pending,
		// because AddZuan already shows it when one was.
		if (GamePref.sInstance.isFirst != 0 && GamePref.sInstance.Get转盘Num == 0) {
			DDTransform.ddexFindDescendantGO(gameObject.scene, "Canvas/loadButton").SetActive(true);
		}
		// isFirst moves 0 → 1 → 2 over successive starts: the first start schedules
		// FirstLoadZhuanPan after 0.5 s, the second only sets 2, and later starts leave it at 2.
		if (GamePref.sInstance.isFirst == 0) {
			Invoke("FirstLoadZhuanPan", 0.5f);
			GamePref.sInstance.isFirst = 1;
		}
		else if (GamePref.sInstance.isFirst == 1) {
			GamePref.sInstance.isFirst = 2;
		}
		else if (GamePref.sInstance.isFirst == 2) {
			
		}
	}

	void FixedUpdate()
	{
	}
	void RefreshPreview()
	{
		ShowChosenPreview();
	}
	/// <summary>
	/// Each case hides every playerpref entry and then re-shows the one at the mapped index. For
	/// example, Player_4 shows playerpref[3] and sets pages to 3. A name that matches no case
	/// leaves the previews as they were, and Player_8 needs at least seven entries in playerpref.
	/// </summary>
	void ShowChosenPreview()
	{
		switch (GamePref.sInstance.ChooseName_Player)
		{
			case "Player_0":
				pages = 0;
				for (int i = 0; i < playerpref.Length; i++)
				{
					playerpref[i].SetActive(false);
					if (i == 0)
					{
						playerpref[i].SetActive(true);
					}
				}
				break;
			case "Player_1":
				pages = 1;
				for (int i = 0; i < playerpref.Length; i++)
				{
					playerpref[i].SetActive(false);
					if (i == 1)
					{
						playerpref[i].SetActive(true);
					}
				}
				break;
			case "Player_3":
				pages = 2;
				for (int i = 0; i < playerpref.Length; i++)
				{
					playerpref[i].SetActive(false);
					if (i == 2)
					{
						playerpref[i].SetActive(true);
					}
				}
				break;
			case "Player_4":
				pages = 3;
				for (int i = 0; i < playerpref.Length; i++)
				{
					playerpref[i].SetActive(false);
					if (i == 3)
					{
						playerpref[i].SetActive(true);
					}
				}
				break;
			case "Player_6":
				pages = 4;
				for (int i = 0; i < playerpref.Length; i++)
				{
					playerpref[i].SetActive(false);
					if (i == 4)
					{
						playerpref[i].SetActive(true);
					}
				}
				break;
			case "Player_7":
				pages = 5;
				for (int i = 0; i < playerpref.Length; i++)
				{
					playerpref[i].SetActive(false);
					if (i == 5)
					{
						playerpref[i].SetActive(true);
					}
				}
				break;
			case "Player_8":
				pages = 6;
				for (int i = 0; i < playerpref.Length; i++)
				{
					playerpref[i].SetActive(false);
					if (i == 6)
					{
						playerpref[i].SetActive(true);
					}
				}
				break;
		}
	}

	void FirstLoadZhuanPan()
	{
	}

	/// <summary>
	/// Loads the chosen player's prefab by name from New_Player and parents it under Canvas/empty,
	/// keeping its world position. It then zeroes the local position and scales it by 25 before
	/// SetAll applies per-model values; it ends by setting the Player tag and the plain chosen
	/// name.
	/// </summary>
	void PreInit_Player()
	{
		GameObject go = null;
		go = Instantiate(DDResourcesDD.Load("New_Player/" + GamePref.sInstance.ChooseName_Player)) as GameObject;
		go.transform.SetParent(GameObject.Find("Canvas/empty").transform, true);
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one * 25;
		go.layer = 9;
		// GetComponentsInChildren includes the root transform, so this loop sets layer 9 on the
		// root again and on every descendant.
		Transform[] AA = go.GetComponentsInChildren<Transform>();
		foreach (Transform i in AA)
		{
			i.gameObject.layer = 9;

		}
		SetAll设置所有模型大小旋转缩放初始位置(go, int.Parse(go.name.Remove(0, 7)));
		go.tag = "Player";
		go.name = GamePref.sInstance.ChooseName_Player;

	}

	/// <summary>
	/// Per-model placement keyed by index. Most cases use scale 80 (4 uses 100 and 8 uses 50), an X
	/// tilt of -45 (6 uses -35) and local position (0, -24.3, 600). Cases 5, 9, 10 and 12 only
	/// rotate to (0, 90, -50), keeping the scale and position set by the caller, and 11 also moves
	/// to (0, 40, 0). Indices outside 0–12 change nothing.
	/// </summary>
	void SetAll设置所有模型大小旋转缩放初始位置(GameObject go, int ModeIndex)
	{
		switch (ModeIndex)
		{
			case 0:
				go.transform.localScale = Vector3.one * 80;
				go.transform.localRotation = Quaternion.Euler(-45f, 0, 0);
				go.transform.localPosition = new Vector3(0, -24.3f, 600);
				break;
			case 1:
				go.transform.localScale = Vector3.one * 80;
				go.transform.localRotation = Quaternion.Euler(-45f, 0, 0);
				go.transform.localPosition = new Vector3(0, -24.3f, 600);
				break;
			case 2:
				go.transform.localScale = Vector3.one * 80;
				go.transform.localRotation = Quaternion.Euler(-45f, 0, 0);
				go.transform.localPosition = new Vector3(0, -24.3f, 600);
				break;
			case 3:
				go.transform.localScale = Vector3.one * 80;
				go.transform.localRotation = Quaternion.Euler(-45f, 0, 0);
				go.transform.localPosition = new Vector3(0, -24.3f, 600);
				break;
			case 4:
				go.transform.localScale = Vector3.one * 100;
				go.transform.localRotation = Quaternion.Euler(-45f, 0, 0);
				go.transform.localPosition = new Vector3(0, -24.3f, 600);
				break;
			case 5:
				go.transform.localRotation = Quaternion.Euler(0, 90f, -50);
				break;
			case 6:
				go.transform.localScale = Vector3.one * 80;
				go.transform.localRotation = Quaternion.Euler(-35f, 0, 0);
				go.transform.localPosition = new Vector3(0, -24.3f, 600);
				break;
			case 7:
				go.transform.localScale = Vector3.one * 80;
				go.transform.localRotation = Quaternion.Euler(-45f, 0, 0);
				go.transform.localPosition = new Vector3(0, -24.3f, 600);
				break;
			case 8:
				go.transform.localScale = Vector3.one * 50;
				go.transform.localRotation = Quaternion.Euler(-45f, 0, 0);
				go.transform.localPosition = new Vector3(0, -24.3f, 600);
				break;
			case 9:
				go.transform.localRotation = Quaternion.Euler(0, 90f, -50);
				break;
			case 10:
				go.transform.localRotation = Quaternion.Euler(0, 90f, -50);
				break;
			case 11:
				go.transform.localRotation = Quaternion.Euler(0, 90f, -50);
				go.transform.localPosition = new Vector3(0, 40f, 0);
				break;
			case 12:
				go.transform.localRotation = Quaternion.Euler(0, 90f, -50);
				break;

		}
	}

	void Update() {
		RefreshPreview();
		
		if (!GamePref.sInstance.IsZhuanPanTimeEnd) {

			// Uses local time. With ForeverTime four hours ahead, time is 14400 and is stored in
			// totalTime. The int cast truncates, so 0.9 s left already gives 0 and ends the
			// cooldown.
			System.TimeSpan diff = GamePref.sInstance.ForeverTime - System.DateTime.Now;

			int time = (int) diff.TotalSeconds;
			if (time <= 0) {
				GamePref.sInstance.IsZhuanPanTimeEnd = true;
			} else {
				GamePref.sInstance.totalTime = time;
			}
		}
	}

	public void OnButtonClick_DianZan点赞() {
		if (GamePref.sInstance.IsMusicPlay) {
			GamePool.SpawnButtonClick_按钮点击(this);
		}
		DDReview.Review评论评星();
	}

	public void OnButtonClick_ZhuanPan每4小时抽奖() {
		if (GamePref.sInstance.IsMusicPlay) {
			GamePool.SpawnButtonClick_按钮点击(this);
		}
		// While the cooldown runs, the click only plays the sound. Otherwise the mask CanvasGroup
		// is made opaque and blocks raycasts, so further taps are caught while ZhuanPan loads.
		if (GamePref.sInstance.IsZhuanPanTimeEnd) {
			// 转盘遮罩
			CanvasGroup cg = smallZhuanMask.GetComponent<CanvasGroup>();
			cg.alpha = 1;
			cg.blocksRaycasts = true;

			SceneManager.LoadScene("ZhuanPan");
		}
	}

	public void OnButtonClick_Music音乐开关() {
		if (GamePref.sInstance.IsMusicPlay) {
			GamePool.SpawnButtonClick_按钮点击(this);
		}
		// The click sound above follows the state before the toggle, and close ends up visible
		// exactly when music is now off.
		GamePref.sInstance.IsMusicPlay = !GamePref.sInstance.IsMusicPlay;
		music_control.count = 1;
		close.SetActive(!GamePref.sInstance.IsMusicPlay);
	}

	public void OnButtonClick_APP更多APP() {
		if (GamePref.sInstance.IsMusicPlay) {
			GamePool.SpawnButtonClick_按钮点击(this);
		}
		DDMoreApps.Open();
	}

	public void OnButtonClick_FaceBook()
	{
		if (GamePref.sInstance.IsMusicPlay) {
			GamePool.SpawnButtonClick_按钮点击(this);
		}
		DDFacebook.OpenFacebookPage();
	}

	public void OnButtonClick_Share分享()
	{
		if (GamePref.sInstance.IsMusicPlay) {
			GamePool.SpawnButtonClick_按钮点击(this);
		}
		DDShare.DoShareNative();
	}

	public void OnButtonClick_Twitter()
	{
		if (GamePref.sInstance.IsMusicPlay) {
			GamePool.SpawnButtonClick_按钮点击(this);
		}
		DDTwiter.OpenTwitterPage();
	}

	public void OnButtonClick_Advert去广告() {
		if (GamePref.sInstance.IsMusicPlay) {
			GamePool.SpawnButtonClick_按钮点击(this);
		}
		// The clicked button is captured before the asynchronous purchase, so both the
		// already-bought path and the success callback disable that same button.
		GameObject pc = EventSystem.current.currentSelectedGameObject;
		if (DDAd.IsNoAd()) {
			DDMsg.msgBox("You aleady bought it.");
			pc.GetComponent<Button>().interactable = false;
			return;
		}
		DDIap.sInstance.Buy("item01", new IDDIAPCallback.OnBuy((string aItemID, string errInfo) => {
			// A non-empty errInfo is only logged; the banner, the button and both no-ad flags stay
			// unchanged.
			if (!string.IsNullOrEmpty(errInfo)) {
				DDLog.LogError(errInfo);
				return;
			}
			DDMsg.msgBox("Now the ad removed forever.");
			DDAd.sInstance.BannerAdDestroy();
			pc.GetComponent<Button>().interactable = false;
			GamePref.sInstance.mIsOnCleanADButton = true;
			DDAd.sInstance.SetBuyNoADSuccess(true);
		}));
	}

	public void OnButtonClick_Shop打开商城界面() {
		if (GamePref.sInstance.IsMusicPlay) {
			GamePool.SpawnButtonClick_按钮点击(this);
		}
		SceneManager.LoadScene("Player_Shop");

	}

	public void OnButtonClick_显示隐私政策()
	{
		if (GamePref.sInstance.IsMusicPlay) {
			GamePool.SpawnButtonClick_按钮点击(this);
		}
		DDIap.sInstance.OpenPrivacyPolity();
	}

	public void OnButtonClick_显示用户协议()
	{
		if (GamePref.sInstance.IsMusicPlay) {
			GamePool.SpawnButtonClick_按钮点击(this);
		}
		DDIap.sInstance.OpenTermsOfUse();
	}

	public void OnButtonClick_显示IAP订阅说明()
	{
		if (GamePref.sInstance.IsMusicPlay) {
			GamePool.SpawnButtonClick_按钮点击(this);
		}
		DDIap.sInstance.GetRuleText();
	}

	/// <summary>
	/// The balance is kept as a decimal string, parsed as long, increased and clamped at eighteen
	/// nines, well below long.MaxValue. For example, "999999999999999990" plus 20 is stored as the
	/// cap. The pending reward is then zeroed and loadButton shown.
	/// </summary>
	private void AddZuan()
	{
		GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) + GamePref.sInstance.Get转盘Num).ToString();
		if (long.Parse(GamePref.sInstance.ZuanShiMoney) >= 999999999999999999)
		{
			GamePref.sInstance.ZuanShiMoney = "999999999999999999";
		}
		GamePref.sInstance.Get转盘Num = 0;
		DDTransform.ddexFindDescendantGO(gameObject.scene, "Canvas/loadButton").SetActive(true);
	}

	public void LoadPlayer_ShopScene() {
		if (GamePref.sInstance.IsMusicPlay) {
			GamePool.SpawnButtonClick_按钮点击(this);
		}
		SceneManager.LoadScene("XShop");
	}

	public void LoadBeiJing_ShopScene() {
		if (GamePref.sInstance.IsMusicPlay) {
			GamePool.SpawnButtonClick_按钮点击(this);
		}
		SceneManager.LoadScene("BeiJing_Shop");
	}

	static Dictionary<string, int> hv;
	int numCount = 0;


	float getRangeNum;//获取随机范围值
	float rangeRandomNum;
	/// <summary>
	/// Draws an integer from -600 to 599 with the int overload, redrawing until it differs from the
	/// previous result. It stores the result for the next call and counts calls in numCount.
	/// </summary>
	float RandomBuTong随机不同的数字() {
		numCount++;
		do {
			rangeRandomNum = Random.Range(-600, 600);
		} while (getRangeNum == rangeRandomNum);
		getRangeNum = rangeRandomNum;
		return getRangeNum;
	}

	/// <summary>
	/// Adds a CanvasGroup when the object has none, then fades it from fully transparent to opaque
	/// over ten seconds.
	/// </summary>
	void DoFadeCG透明度变化(GameObject go) {
		CanvasGroup cg = go.GetComponent<CanvasGroup>();
		if (!cg) {
			cg = go.AddComponent<CanvasGroup>();
		}
		cg.alpha = 0;
		cg.DOFade(1, 10);
	}

}
