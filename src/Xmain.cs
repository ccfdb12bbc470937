/*
 * Runs the main menu screen: it reads and writes the persistent values held on GamePref.sInstance
 * (coins kept as a decimal string in ZuanShiMoney, stamina, stored timestamps, upgrade levels and
 * owned aircraft) and mirrors them in UI widgets. Awake prepares the stamina clocks and the shared
 * aircraft name map. Start resets the static panel flags and fills the labels once. Update and
 * FixedUpdate then refresh the purchase tips, the shown aircraft's owned state, the price label,
 * the coin progress bars, stamina regeneration and the first-play help on every frame. The button
 * handlers keep at most one of the weapon, power-up, coin, settings or collection panels open
 * through shared static flags, buy aircraft from the page view, toggle sound and vibration, and
 * reload the "main" scene to apply a level or language change.
 */
using System;
using DD;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
/// <summary>
/// Scene controller for the menu. Many fields are public static, so their values survive a reload
/// of the "main" scene and other scripts can read or change them; Start therefore puts the panel
/// and tip flags back to their defaults on every load.
/// </summary>
public class Xmain : MonoBehaviour
{

    [Header("|标题|")]
    public GameObject title;
    /// <summary>
    /// China汉化 uses index 1 only when the device language is Chinese and isCH is also set; in every
    /// other case it uses index 0.
    /// </summary>
    public Sprite[] title_sprite;//[0]英文标题[1]中文标题
    [Header("|音效振动面板|")]
    public GameObject contract;
    /// <summary>
    /// Panel open flags are static; Start clears them. Opening one panel clears the others so that
    /// only one stays open at a time.
    /// </summary>
    public static bool contract_on = false;
    [Header("|音效开关|")]
    public GameObject music;
    /// <summary>
    /// Png图片变换 shows index 0 while music is enabled and index 1 while it is disabled.
    /// </summary>
    public Sprite[] music_sprite;
    private bool music_on = true;
    [Header("|振动开关|")]
    public GameObject vibrate;
    /// <summary>
    /// Uses the same indexing as music_sprite: index 0 while vibration is enabled, index 1 while it
    /// is off.
    /// </summary>
    public Sprite[] vibrate_sprite;
    private bool vibrate_on = true;
    [Header("体力")]
    DateTime T1;
    /// <summary>
    /// Start of the stamina countdown, parsed from FourTime. It is set to now together with T1
    /// whenever stamina is at the cap, so both clocks normally agree.
    /// </summary>
    DateTime T2;
    /// <summary>
    /// Button for getting more stamina, hidden while stamina is at or above 85 and shown below
    /// that.
    /// </summary>
    public GameObject addspirit_gb;
    /// <summary>
    /// Image whose fill amount is stamina divided by 85, so 17 stamina fills a fifth of it.
    /// </summary>
    public GameObject spirit_png;
    public Text spirit_num_text;
    public Text spirit_time_text;
    [Header("金币")]
    DateTime t1;
    /// <summary>
    /// Filled with the elapsed share of one day since OneTime; see ten10秒进度.
    /// </summary>
    public GameObject money_png;
    /// <summary>
    /// Filled with the part of the current ten-second cycle that is still left.
    /// </summary>
    public GameObject money_time;
    [Header("主武器属性面板")]
    public Image ZWeapon_img;
    public Sprite[] ZWeapon_sprite;
    //[0]未购买  [1]已购买
    public GameObject panel;
    public GameObject buybtn;
    /// <summary>
    /// True while the main weapon panel is open. IsBuyOn only touches the aircraft display while
    /// this is set.
    /// </summary>
    public static bool ZWeapon_on = false;
    /// <summary>
    /// While true, Buy_tip is allowed to show the main weapon panel tip. Opening that panel clears
    /// it and Start sets it back.
    /// </summary>
    public static bool ZWisOnBuy = true;
    public GameObject ZWeapon;
    public GameObject ZWeapon_tip;
    public static bool FWeapon_on = false;
    public GameObject FWeapon;
    public static bool FWisOnBuy = true;
    public GameObject FWeapon_tip;
    public static bool Money_on = false;
    public GameObject Money;
    public static bool MisOnBuy = true;
    public GameObject Money_tip;
    [Header("玩家属性升级数据")]
    public Text hp_level_text;
    public Text hp_number_text;
    public Text hp_needmoney_text;
    [Header("玩家射速升级数据")]
    public Text speed_level_text;
    public Text speed_number_text;
    public Text speed_needmoney_text;
    [Header("玩家火力升级数据")]
    public Text huoli_level_text;
    public Text huoli_number_text;
    public Text huoli_needmoney_text;
    [Header("玩家金币价值数据")]
    public Text money_level_text;
    public Text money_number_text;
    public Text money_needmoney_text;
    [Header("玩家日常收益数据")]
    public Text daymoney_level_text;
    public Text daymoney_number_text;
    public Text daymoney_needmoney_text;
    [Header("载具解锁")]
    public DDPageView pv;
    /// <summary>
    /// Price of the aircraft on the page now shown. buyneedmoney sets it each frame from the page
    /// index, and BuyCar charges exactly this amount.
    /// </summary>
    int needMoney;
    /// <summary>
    /// Static map from aircraft key to a number. Awake fills it only when "Player_0" is missing, so
    /// a scene reload does not call Add again with keys that already exist, which would throw. It
    /// holds eight keys, one more than PlayerName.
    /// </summary>
    public static Dictionary<string, int> players = new Dictionary<string, int>();
    /// <summary>
    /// Page index i of pv maps to PlayerName[i]. Ownership lookups in Player_Dic and the chosen
    /// aircraft both use these keys, in the same order as BuyaircraftMoney.
    /// </summary>
    private string[] PlayerName = new string[] { "Player_0", "Player_1", "Player_3", "Player_4", "Player_6", "Player_7", "Player_8" };
    /// <summary>
    /// Price for each page, by the same index as PlayerName; page 0 is free. buyneedmoney writes
    /// the same figures for pages 1 to 6 as a switch, so a price change has to be made in both
    /// places.
    /// </summary>
    private readonly int[] BuyaircraftMoney = new int[] { 0, 6000, 10000, 12000, 20000, 25000, 40000 };
    public Text needMoney_text;
    [Header("金币")]
    public Text myMoney_text;
    /// <summary>
    /// Set to 1 whenever a panel opens, when the guide finishes or when pushBtn点击了按钮 runs, and to 0
    /// when the weapon, coin or collection panel closes.
    /// </summary>
    public static int UIpushCount;
    /// <summary>
    /// Cleared by the Left button so that the left purchase tip stays hidden until the next Start;
    /// rightbuy works the same way with the Right button.
    /// </summary>
    public static bool leftbuy = true;
    public static bool rightbuy = true;
    [Header("可购买飞机提示")]
    public GameObject left_tip;
    public GameObject right_tip;
    public ParticleSystem buyon;
    public GameObject[] btn;

    [Header("关卡")]
    public Text[] levels;
    /// <summary>
    /// Icons matching the three level labels. Each is shown when its level is 3 or a multiple of 5.
    /// </summary>
    public GameObject[] icom;
    public static bool NotLevel = true;
    public static bool isOnBtn = true;

    [Header("第一次游戏帮助")]
    public GameObject Film;
    /// <summary>
    /// Seconds accumulated while the first-play help is pending. It is never reset, so once it
    /// passes 1 the Film stays up for as long as the condition holds.
    /// </summary>
    float FilmTime;
    /// <summary>
    /// The Film can appear only while this static counter is 0.
    /// </summary>
    public static int count对话出现次数 = 0;
    [Header("收藏")]
    public GameObject Collect;
    public static bool Collect_on = false;
    [Header("背景音乐")]
    public AudioSource BGMusic;
    public static bool FilmOK = false;
    [Header("对话")]
    public GameObject DH;
    //语言环境
    public static bool isCH = true;
    [Header("升级指引")]
    public GameObject LevelUpHelp;
    public static int bossNum = 0;
    /// <summary>
    /// Seconds since this scene started. It is never reset, so the upgrade guide can appear at any
    /// later frame once its coin condition is met.
    /// </summary>
    float Stime指引升级开始;
    /// <summary>
    /// Its count is set to 1 when the upgrade guide finishes inside ZWeapon主武器面板.
    /// </summary>
    public EventPermeate ep;

    void Awake()
    {
        // The stored penalty goes down by the death count but never below 1. For example,
        // Punishment 3 with DeadNumber 5 gives -2, which is raised to 1.
        GamePref.sInstance.Punishment -= GamePref.sInstance.DeadNumber;
        if (GamePref.sInstance.Punishment < 1)
        {
            GamePref.sInstance.Punishment = 1;
        }

        // On the first run with no stored ThreeTime, the stamina period clock starts now. It is
        // stored with DateTime.ToString and read back later with Convert.ToDateTime, and both use
        // the current culture.
        if (GamePref.sInstance.ThreeTime == null)
        {
            T1 = DDDateTool.Now;
            GamePref.sInstance.ThreeTime = T1.ToString();
        }
        if (GamePref.sInstance.FourTime == null)
        {
            T2 = DDDateTool.Now;
            GamePref.sInstance.FourTime = T2.ToString();
        }
        // By this point FourTime is never null, because the branch above stores a value when it is
        // missing, so T2 is always read back from the stored string.
        if (GamePref.sInstance.FourTime != null)
        {
            T2 = Convert.ToDateTime(GamePref.sInstance.FourTime);
        }
        // The "Player_0" key guards the whole block, so all eight entries go in together exactly
        // once per process.
        if (!players.ContainsKey("Player_0"))
        {
            players.Add("Player_0", 0);
            players.Add("Player_1", 1);
            players.Add("Player_3", 2);
            players.Add("Player_4", 3);
            players.Add("Player_6", 4);
            players.Add("Player_7", 5);
            players.Add("Player_8", 6);
            players.Add("Player_9", 7);
        }
    }
    void Start()
    {
        // Static flags outlive a scene reload, so every flag and counter the panels depend on is
        // reset here before any label is drawn.
        NotLevel = true;
        ZWisOnBuy = true;
        FWisOnBuy = true;
        MisOnBuy = true;
        leftbuy = true;
        rightbuy = true;
        ZWeapon_on = FWeapon_on = Money_on = contract_on = Collect_on = false;
        UIpushCount = 0;
        // A chained assignment: false is stored in GamePref.sInstance.Stop and then in
        // VIP_Management.openvip.
        VIP_Management.openvip = GamePref.sInstance.Stop = false;
        // Order of first fill: title language, hidden main panel, level numbers, upgrade texts,
        // panel tips, and finally the coin label, which runs Buy_tip once more.
        China汉化();
        ZWeapon主武器面板隐藏(); //开始类型框的隐藏
        G关卡();
        nature玩家主属性数据();
        Buy_tip();
        money金币();//调用金币显示
    }
    void Update()
    {
        // Coins can change while the scene runs, so the guide check, the aircraft tips, the owned
        // state and the price label are all re-evaluated every frame.
        LevelUp升级指引显示();//升级指引  
        buyaircraft是否足够金币购买新飞机();//购买飞机
        IsBuyOn();
        buyneedmoney();
        float f1 = GamePref.sInstance.Sec;

        // Subtracts 10 until f1 is at most 10, which keeps a positive value in (0, 10]. For
        // example, 23.5 becomes 13.5 and then 3.5, so Sec is 6.5; 20 stops at 10, so Sec is 0. A
        // value of 10 or less is used as it is.
        for (; f1 > 10; f1 -= 10)
        {

        }
        float Sec = 10 - f1;


        // t1 is refreshed only when a OneTime value is stored, and ten10秒进度 makes the same check
        // before it touches the bars.
        if (GamePref.sInstance.OneTime != null)
        {
            t1 = Convert.ToDateTime(GamePref.sInstance.OneTime);
        }
        ten10秒进度(Sec, t1);

    }
    void FixedUpdate()
    {
        // Stamina is recalculated on the fixed step, not in Update.
        spirit体力数值显示();
        // Inside FixedUpdate, Unity's Time.deltaTime returns the fixed step, so FilmTime counts
        // real seconds. The Film appears after one second while the first-play help is pending and
        // the dialogue counter is still 0; otherwise it is hidden on every step.
        if (GamePref.sInstance.IsOneHelp && count对话出现次数 == 0)
        {
            FilmTime += Time.deltaTime;
            if (FilmTime >= 1)
            {
                Film.SetActive(true);
            }
        }
        else
        {
            Film.SetActive(false);
        }
    }
    /// <summary>
    /// 升级指引的显示
    /// </summary>
    void LevelUp升级指引显示()
    {
        Stime指引升级开始 += Time.deltaTime;
        // The guide triggers once coins reach 78 and the guide stage is still 0. It shows only
        // after a second in the scene and only if the first-play help is not pending. Setting
        // CountIsOnLevel to 1 stops it from triggering again. ZWeapon主武器面板 later moves the stage
        // to 2 and destroys LevelUpHelp, after which this check never reaches that object.
        if (long.Parse(GamePref.sInstance.ZuanShiMoney) >= 78 && GamePref.sInstance.CountIsOnLevel == 0)
        {
            GamePref.sInstance.IsOnLevel = true;
            if (GamePref.sInstance.IsOnLevel && Stime指引升级开始 >= 1 && !GamePref.sInstance.IsOneHelp)
            {
                LevelUpHelp.SetActive(true);
                btn[0].GetComponent<Animator>().SetBool("OK", true);
                LevelUpHelp.GetComponent<Guide>().enabled = true;
                GamePref.sInstance.CountIsOnLevel = 1;
            }

        }

    }
    /// <summary>
    /// 购买飞机的提示
    /// </summary>
    void buyaircraft是否足够金币购买新飞机()
    {
        if (leftbuy)
        {
            // The left neighbour is considered only from page 2 on, so a tip never points at page
            // 0, the free aircraft.
            if (pv.mPageIndex第几页0起 > 1)
            {
                // The tip shows when coins reach the neighbour's price, as BuyCar accepts, and
                // that aircraft is not owned.
                if (BuyaircraftMoney[pv.mPageIndex第几页0起 - 1] <= long.Parse(GamePref.sInstance.ZuanShiMoney) && !GamePref.sInstance.Player_Dic[PlayerName[pv.mPageIndex第几页0起 - 1]])
                {
                    left_tip.SetActive(true);
                }
                else
                {
                    left_tip.SetActive(false);
                }
            }
            else
            {
                left_tip.SetActive(false);
            }

        }
        else
        {
            left_tip.SetActive(false);
        }
        if (rightbuy)
        {
            // Page 6 is the last entry of PlayerName, so the right neighbour is checked only below
            // it and the index + 1 stays inside the arrays.
            if (pv.mPageIndex第几页0起 < 6)
            {
                // Same rule for the aircraft to the right. For example, on page 2 with 12000 coins
                // and Player_4 not owned, the tip shows because BuyaircraftMoney[3] is 12000 and
                // 12000 <= 12000.
                if (BuyaircraftMoney[pv.mPageIndex第几页0起 + 1] <= long.Parse(GamePref.sInstance.ZuanShiMoney) && !GamePref.sInstance.Player_Dic[PlayerName[pv.mPageIndex第几页0起 + 1]])
                {
                    right_tip.SetActive(true);
                }
                else
                {
                    right_tip.SetActive(false);
                }
            }
            else
            {
                right_tip.SetActive(false);
            }

        }
        else
        {
            right_tip.SetActive(false);
        }
    }
    //关卡数
    void G关卡()
    {
        // The three labels show the current level minus one, the level itself and the level plus
        // one.
        levels[0].text = (GamePref.sInstance.CurrentLevel - 1).ToString();
        levels[1].text = (GamePref.sInstance.CurrentLevel).ToString();
        levels[2].text = (GamePref.sInstance.CurrentLevel + 1).ToString();
        // An icon shows on level 3 or on any multiple of 5. The extra check below hides it for
        // level 0, because 0 % 5 is also 0. For example, at current level 16 only the previous
        // label (15) gets an icon; at level 1 none of the three do.
        if (GamePref.sInstance.CurrentLevel - 1 == 3 || (GamePref.sInstance.CurrentLevel - 1) % 5 == 0)
        {
            if (GamePref.sInstance.CurrentLevel - 1 > 0)
            {
                icom[0].SetActive(true);
            }
            else
            {
                icom[0].SetActive(false);
            }
        }
        else
        {
            icom[0].SetActive(false);
        }
        // The current level gets no check for 0, unlike the previous label.
        if (GamePref.sInstance.CurrentLevel == 3 || GamePref.sInstance.CurrentLevel % 5 == 0)
        {
            icom[1].SetActive(true);
        }
        else
        {
            icom[1].SetActive(false);
        }
        if ((GamePref.sInstance.CurrentLevel + 1) == 3 || (GamePref.sInstance.CurrentLevel + 1) % 5 == 0)
        {
            icom[2].SetActive(true);
        }
        else
        {
            icom[2].SetActive(false);
        }
    }

    /// <summary>
    /// Runs from Start, from money金币 after every coin refresh, and from each weapon or coin panel
    /// opener. The tip flags only ever go from true to false here, through the openers.
    /// </summary>
    private void Buy_tip()
    {
        if (ZWisOnBuy)
        {
            // A panel's tip shows if at least one of its upgrades costs strictly less than the
            // current coins, as PlayInformation's upgrades require. The flag is cleared once the
            // panel is opened, which hides the tip until the next Start.
            if (GameUpdateCenter.GetFireUpdateCoins火力升级费用(GamePref.sInstance.ZWeaponHurtNeedmoney, GamePref.sInstance.ZWeaponHurtRan, GamePref.sInstance.ZWeaponHurtte) < long.Parse(GamePref.sInstance.ZuanShiMoney)
                || GameUpdateCenter.BtlFactoryRate射速金币升级费用(GamePref.sInstance.ZWeaponSpeedNeedmoney, GamePref.sInstance.ZWeaponSpeedRan, GamePref.sInstance.ZWeaponSpeedte) < long.Parse(GamePref.sInstance.ZuanShiMoney)
                || GameUpdateCenter.PlayerNeedMoney玩家hp(long.Parse(GamePref.sInstance.PlayerHpNeddmoneys), GamePref.sInstance.PlayerHpRan, long.Parse(GamePref.sInstance.PlayerHptes)) < long.Parse(GamePref.sInstance.ZuanShiMoney)
                )
            {
                ZWeapon_tip.SetActive(true);
            }
            else
            {
                ZWeapon_tip.SetActive(false);
            }

        }
        else
        {
            ZWeapon_tip.SetActive(false);
        }
        if (FWisOnBuy)
        {
            // Power-ups are bought at an equal amount (Xbuff), so this tip shows at the exact price.
            // A cost of 0 is treated as unavailable (for example, at the highest level), so a
            // cost of 0 does not turn the tip on.
            if ((GameUpdateCenter.PlayerattackspeedNeedMoney攻速升级费用(GamePref.sInstance.gongsuLevel) <= long.Parse(GamePref.sInstance.ZuanShiMoney) && GameUpdateCenter.PlayerattackspeedNeedMoney攻速升级费用(GamePref.sInstance.gongsuLevel) != 0)
                || (GameUpdateCenter.PlayercitieNeedMoney磁铁升级费用(GamePref.sInstance.citieLevel) <= long.Parse(GamePref.sInstance.ZuanShiMoney) && GameUpdateCenter.PlayercitieNeedMoney磁铁升级费用(GamePref.sInstance.citieLevel) != 0)
                || (GameUpdateCenter.PlayerhpNeedMoney恢复升级费用(GamePref.sInstance.hpLevelQ) <= long.Parse(GamePref.sInstance.ZuanShiMoney) && GameUpdateCenter.PlayerhpNeedMoney恢复升级费用(GamePref.sInstance.hpLevelQ) != 0)
                || (GameUpdateCenter.PlayerjipaoNeedMoney(GamePref.sInstance.jipaoNeedmoney, GamePref.sInstance.jipaoRan, GamePref.sInstance.jipaote) <= long.Parse(GamePref.sInstance.ZuanShiMoney))
                || GameUpdateCenter.PlayermissNeedMoney导弹升级费用(GamePref.sInstance.missNeedmoney, GamePref.sInstance.missRan, GamePref.sInstance.misste) <= long.Parse(GamePref.sInstance.ZuanShiMoney)
                || (GameUpdateCenter.Playerwudi无敌升级费用(GamePref.sInstance.wudiLevel) <= long.Parse(GamePref.sInstance.ZuanShiMoney) && GameUpdateCenter.Playerwudi无敌升级费用(GamePref.sInstance.wudiLevel) != 0)
                || (GameUpdateCenter.PlayerattackNeedMoney火力升级费用(GamePref.sInstance.huoliLevel) <= long.Parse(GamePref.sInstance.ZuanShiMoney) && GameUpdateCenter.PlayerattackNeedMoney火力升级费用(GamePref.sInstance.huoliLevel) != 0)
                )
            {
                FWeapon_tip.SetActive(true);
            }
            else
            {
                FWeapon_tip.SetActive(false);
            }

        }
        else
        {
            FWeapon_tip.SetActive(false);
        }
        if (MisOnBuy)
        {
            // The coin panel tip follows the strict rule of the main weapon panel: the daily
            // income or coin value upgrade must cost less than the current coins.
            if (GameUpdateCenter.DayMoney日常收益升级费用(GamePref.sInstance.MoneyDayNeedMoney, GamePref.sInstance.MoneyDaylyRan, GamePref.sInstance.MoneyDaylyte) < long.Parse(GamePref.sInstance.ZuanShiMoney)
            ||
                         GameUpdateCenter.ProfitMoney金币价值升级费用(GamePref.sInstance.MoneyProfitNeedMoney, GamePref.sInstance.MoneyProfitRan, GamePref.sInstance.MoneyProfitte) < long.Parse(GamePref.sInstance.ZuanShiMoney))
            {
                Money_tip.SetActive(true);
            }
            else
            {
                Money_tip.SetActive(false);
            }

        }
        else
        {
            Money_tip.SetActive(false);
        }
    }
    /// <summary>
    /// 语言环境设置
    /// </summary>
    void China汉化()
    {
        // Both branches set the same 708 x 235 size, so only the sprite changes. isCH is toggled
        // by ENORCH, which reloads the scene so that this runs again.
        if (DDLang.IsCN_OR_TW() && isCH)
        {
            title.GetComponent<Image>().sprite = title_sprite[1];
            title.GetComponent<RectTransform>().sizeDelta = new Vector2(708, 235);
        }
        else
        {
            title.GetComponent<Image>().sprite = title_sprite[0];
            title.GetComponent<RectTransform>().sizeDelta = new Vector2(708, 235);
        }
    }
    /// <summary>
    /// Called after each toggle so that the icons follow the new stored state.
    /// </summary>
    public void Png图片变换()
    {
        if (GamePref.sInstance.IsMusicPlay)
        {
            music.GetComponent<Image>().sprite = music_sprite[0];
        }
        else
        {
            music.GetComponent<Image>().sprite = music_sprite[1];
        }

        if (GamePref.sInstance.IsVibratePlay)
        {
            vibrate.GetComponent<Image>().sprite = vibrate_sprite[0];
        }
        else
        {
            vibrate.GetComponent<Image>().sprite = vibrate_sprite[1];
        }
    }

    /// <summary>
    ///  十秒进度条旋转数字显示
    /// </summary>
    void ten10秒进度(float sec, DateTime t1)
    {


        // The coin bar fills with the share of one day (86400 seconds) that has passed since
        // OneTime; 12 hours gives 0.5. Image.fillAmount clamps values to the 0..1 range, so after
        // a full day it simply stays full.
        if (GamePref.sInstance.OneTime != null)
        {
            money_png.GetComponent<Image>().fillAmount = (float)((DDDateTool.Now - t1).TotalSeconds / 86400);
            // Fills with the seconds left in the current ten-second cycle. A Sec of 6.5 gives
            // 0.65.
            money_time.GetComponent<Image>().fillAmount = sec / 10;

        }

    }
    /// <summary>
    /// 属性数值更新
    /// </summary>
    public void nature玩家主属性数据()
    {
        // Stored levels start at 0, so the label shows the level plus one; stored level 0 reads
        // "(Lv 1)".
        hp_level_text.text = string.Format("(Lv {0})", GamePref.sInstance.PlayerHpLevel + 1);
        // Each value is recalculated for every comparison and scaled by its size with one decimal:
        // above 1e15 it gets P, above 1e12 T, above 1e9 G, above 1e6 M and above 1000 K. Values up
        // to 1000, including exactly 1000, are shown as plain numbers.
        if (GameUpdateCenter.PlayerHp玩家Hp(GamePref.sInstance.PlayerHpLevel) > 1000000000000000)
        {
            hp_number_text.text = (GameUpdateCenter.PlayerHp玩家Hp(GamePref.sInstance.PlayerHpLevel) / 1e15f).ToString("f1") + "P";
        }
        else if (GameUpdateCenter.PlayerHp玩家Hp(GamePref.sInstance.PlayerHpLevel) > 1000000000000)
        {
            hp_number_text.text = (GameUpdateCenter.PlayerHp玩家Hp(GamePref.sInstance.PlayerHpLevel) / 1e12f).ToString("f1") + "T";
        }
        else if (GameUpdateCenter.PlayerHp玩家Hp(GamePref.sInstance.PlayerHpLevel) > 1000000000)
        {
            hp_number_text.text = (GameUpdateCenter.PlayerHp玩家Hp(GamePref.sInstance.PlayerHpLevel) / 1000000000).ToString("f1") + "G";
        }
        else if (GameUpdateCenter.PlayerHp玩家Hp(GamePref.sInstance.PlayerHpLevel) > 1000000)
        {
            hp_number_text.text = (GameUpdateCenter.PlayerHp玩家Hp(GamePref.sInstance.PlayerHpLevel) / 1000000).ToString("f1") + "M";
        }
        else if (GameUpdateCenter.PlayerHp玩家Hp(GamePref.sInstance.PlayerHpLevel) > 1000)
        {
            hp_number_text.text = (GameUpdateCenter.PlayerHp玩家Hp(GamePref.sInstance.PlayerHpLevel) / 1000).ToString("f1") + "K";
        }
        else if (GameUpdateCenter.PlayerHp玩家Hp(GamePref.sInstance.PlayerHpLevel) <= 1000)
        {
            hp_number_text.text = GameUpdateCenter.PlayerHp玩家Hp(GamePref.sInstance.PlayerHpLevel).ToString();
        }
        //更新生命值金币

        if (GameUpdateCenter.PlayerNeedMoney玩家hp(long.Parse(GamePref.sInstance.PlayerHpNeddmoneys), GamePref.sInstance.PlayerHpRan, long.Parse(GamePref.sInstance.PlayerHptes)) > 1000000000000000)
        {
            hp_needmoney_text.text = (GameUpdateCenter.PlayerNeedMoney玩家hp(long.Parse(GamePref.sInstance.PlayerHpNeddmoneys), GamePref.sInstance.PlayerHpRan, long.Parse(GamePref.sInstance.PlayerHptes)) / 1e15f).ToString("f1") + "P";
        }
        else if (GameUpdateCenter.PlayerNeedMoney玩家hp(long.Parse(GamePref.sInstance.PlayerHpNeddmoneys), GamePref.sInstance.PlayerHpRan, long.Parse(GamePref.sInstance.PlayerHptes)) > 1000000000000)
        {
            hp_needmoney_text.text = (GameUpdateCenter.PlayerNeedMoney玩家hp(long.Parse(GamePref.sInstance.PlayerHpNeddmoneys), GamePref.sInstance.PlayerHpRan, long.Parse(GamePref.sInstance.PlayerHptes)) / 1e12f).ToString("f1") + "T";
        }
        else if (GameUpdateCenter.PlayerNeedMoney玩家hp(long.Parse(GamePref.sInstance.PlayerHpNeddmoneys), GamePref.sInstance.PlayerHpRan, long.Parse(GamePref.sInstance.PlayerHptes)) > 1000000000)
        {
            hp_needmoney_text.text = (GameUpdateCenter.PlayerNeedMoney玩家hp(long.Parse(GamePref.sInstance.PlayerHpNeddmoneys), GamePref.sInstance.PlayerHpRan, long.Parse(GamePref.sInstance.PlayerHptes)) / 1e9f).ToString("f1") + "G";
        }
        else if (GameUpdateCenter.PlayerNeedMoney玩家hp(long.Parse(GamePref.sInstance.PlayerHpNeddmoneys), GamePref.sInstance.PlayerHpRan, long.Parse(GamePref.sInstance.PlayerHptes)) > 1000000)
        {
            hp_needmoney_text.text = (GameUpdateCenter.PlayerNeedMoney玩家hp(long.Parse(GamePref.sInstance.PlayerHpNeddmoneys), GamePref.sInstance.PlayerHpRan, long.Parse(GamePref.sInstance.PlayerHptes)) / 1e6f).ToString("f1") + "M";
        }
        else if (GameUpdateCenter.PlayerNeedMoney玩家hp(long.Parse(GamePref.sInstance.PlayerHpNeddmoneys), GamePref.sInstance.PlayerHpRan, long.Parse(GamePref.sInstance.PlayerHptes)) >= 1000)
        {
            // Dividing by 1000f forces floating-point division, so a cost of 1500 reads "1.5K"
            // rather than losing the fraction.
            hp_needmoney_text.text = (GameUpdateCenter.PlayerNeedMoney玩家hp(long.Parse(GamePref.sInstance.PlayerHpNeddmoneys), GamePref.sInstance.PlayerHpRan, long.Parse(GamePref.sInstance.PlayerHptes)) / 1000f).ToString("f1") + "K";
        }
        else if (GameUpdateCenter.PlayerNeedMoney玩家hp(long.Parse(GamePref.sInstance.PlayerHpNeddmoneys), GamePref.sInstance.PlayerHpRan, long.Parse(GamePref.sInstance.PlayerHptes)) <= 999)
        {
            hp_needmoney_text.text = GameUpdateCenter.PlayerNeedMoney玩家hp(long.Parse(GamePref.sInstance.PlayerHpNeddmoneys), GamePref.sInstance.PlayerHpRan, long.Parse(GamePref.sInstance.PlayerHptes)).ToString();
        }
        //更新射速的文本数值
        speed_level_text.text = string.Format("(Lv {0})", GamePref.sInstance.ZWeaponSpeedLevel + 1);
        if (GameUpdateCenter.GetShesu射速(GamePref.sInstance.ZWeaponSpeedLevel) > 1000000000000000)
        {
            speed_number_text.text = (GameUpdateCenter.GetShesu射速(GamePref.sInstance.ZWeaponSpeedLevel) / 1e15f).ToString("f1") + "P";
        }
        else if (GameUpdateCenter.GetShesu射速(GamePref.sInstance.ZWeaponSpeedLevel) > 1000000000000)
        {
            speed_number_text.text = (GameUpdateCenter.GetShesu射速(GamePref.sInstance.ZWeaponSpeedLevel) / 1e12f).ToString("f1") + "T";
        }
        else if (GameUpdateCenter.GetShesu射速(GamePref.sInstance.ZWeaponSpeedLevel) > 1000000000)
        {
            speed_number_text.text = (GameUpdateCenter.GetShesu射速(GamePref.sInstance.ZWeaponSpeedLevel) / 1000000000).ToString("f1") + "G";
        }
        else if (GameUpdateCenter.GetShesu射速(GamePref.sInstance.ZWeaponSpeedLevel) > 1000000)
        {
            speed_number_text.text = (GameUpdateCenter.GetShesu射速(GamePref.sInstance.ZWeaponSpeedLevel) / 1000000).ToString("f1") + "M";
        }
        else if (GameUpdateCenter.GetShesu射速(GamePref.sInstance.ZWeaponSpeedLevel) > 1000)
        {
            speed_number_text.text = (GameUpdateCenter.GetShesu射速(GamePref.sInstance.ZWeaponSpeedLevel) / 1000).ToString("f1") + "K";
        }
        else if (GameUpdateCenter.GetShesu射速(GamePref.sInstance.ZWeaponSpeedLevel) <= 1000)
        {
            speed_number_text.text = GameUpdateCenter.GetShesu射速(GamePref.sInstance.ZWeaponSpeedLevel).ToString();
        }
        // Fire rate cost follows the same scale as the HP cost, with K starting at exactly 1000.
        if (GameUpdateCenter.BtlFactoryRate射速金币升级费用(GamePref.sInstance.ZWeaponSpeedNeedmoney, GamePref.sInstance.ZWeaponSpeedRan, GamePref.sInstance.ZWeaponSpeedte) > 1000000000000000)
        {
            speed_needmoney_text.text = (GameUpdateCenter.BtlFactoryRate射速金币升级费用(GamePref.sInstance.ZWeaponSpeedNeedmoney, GamePref.sInstance.ZWeaponSpeedRan, GamePref.sInstance.ZWeaponSpeedte) / 1e15f).ToString("f1") + "P";
        }
        else if (GameUpdateCenter.BtlFactoryRate射速金币升级费用(GamePref.sInstance.ZWeaponSpeedNeedmoney, GamePref.sInstance.ZWeaponSpeedRan, GamePref.sInstance.ZWeaponSpeedte) > 1000000000000)
        {
            speed_needmoney_text.text = (GameUpdateCenter.BtlFactoryRate射速金币升级费用(GamePref.sInstance.ZWeaponSpeedNeedmoney, GamePref.sInstance.ZWeaponSpeedRan, GamePref.sInstance.ZWeaponSpeedte) / 1e12f).ToString("f1") + "T";
        }
        else if (GameUpdateCenter.BtlFactoryRate射速金币升级费用(GamePref.sInstance.ZWeaponSpeedNeedmoney, GamePref.sInstance.ZWeaponSpeedRan, GamePref.sInstance.ZWeaponSpeedte) > 1000000000)
        {
            speed_needmoney_text.text = (GameUpdateCenter.BtlFactoryRate射速金币升级费用(GamePref.sInstance.ZWeaponSpeedNeedmoney, GamePref.sInstance.ZWeaponSpeedRan, GamePref.sInstance.ZWeaponSpeedte) / 1e9f).ToString("f1") + "G";
        }
        else if (GameUpdateCenter.BtlFactoryRate射速金币升级费用(GamePref.sInstance.ZWeaponSpeedNeedmoney, GamePref.sInstance.ZWeaponSpeedRan, GamePref.sInstance.ZWeaponSpeedte) > 1000000)
        {
            speed_needmoney_text.text = (GameUpdateCenter.BtlFactoryRate射速金币升级费用(GamePref.sInstance.ZWeaponSpeedNeedmoney, GamePref.sInstance.ZWeaponSpeedRan, GamePref.sInstance.ZWeaponSpeedte) / 1e6f).ToString("f1") + "M";
        }
        else if (GameUpdateCenter.BtlFactoryRate射速金币升级费用(GamePref.sInstance.ZWeaponSpeedNeedmoney, GamePref.sInstance.ZWeaponSpeedRan, GamePref.sInstance.ZWeaponSpeedte) >= 1000)
        {
            speed_needmoney_text.text = (GameUpdateCenter.BtlFactoryRate射速金币升级费用(GamePref.sInstance.ZWeaponSpeedNeedmoney, GamePref.sInstance.ZWeaponSpeedRan, GamePref.sInstance.ZWeaponSpeedte) / 1000f).ToString("f1") + "K";
        }
        else if (GameUpdateCenter.BtlFactoryRate射速金币升级费用(GamePref.sInstance.ZWeaponSpeedNeedmoney, GamePref.sInstance.ZWeaponSpeedRan, GamePref.sInstance.ZWeaponSpeedte) <= 999)
        {
            speed_needmoney_text.text = GameUpdateCenter.BtlFactoryRate射速金币升级费用(GamePref.sInstance.ZWeaponSpeedNeedmoney, GamePref.sInstance.ZWeaponSpeedRan, GamePref.sInstance.ZWeaponSpeedte).ToString();
        }
        //更新火力数值
        huoli_level_text.text = string.Format("(Lv {0})", GamePref.sInstance.ZWeaponHurtLevel + 1);
        // GetFire火力 takes no level argument here, unlike the other stat getters.
        if (GameUpdateCenter.GetFire火力() > 1000000000000000)
        {
            huoli_number_text.text = (GameUpdateCenter.GetFire火力() / 1e15f).ToString("f1") + "P";
        }
        else if (GameUpdateCenter.GetFire火力() > 1000000000000)
        {
            huoli_number_text.text = (GameUpdateCenter.GetFire火力() / 1e12f).ToString("f1") + "T";
        }
        else if (GameUpdateCenter.GetFire火力() > 1000000000)
        {
            huoli_number_text.text = (GameUpdateCenter.GetFire火力() / 1000000000).ToString("f1") + "G";
        }
        else if (GameUpdateCenter.GetFire火力() > 1000000)
        {
            huoli_number_text.text = (GameUpdateCenter.GetFire火力() / 1000000).ToString("f1") + "M";
        }
        else if (GameUpdateCenter.GetFire火力() > 1000)
        {
            huoli_number_text.text = (GameUpdateCenter.GetFire火力() / 1000).ToString("f1") + "K";
        }
        else if (GameUpdateCenter.GetFire火力() <= 1000)
        {
            huoli_number_text.text = GameUpdateCenter.GetFire火力().ToString();
        }
        //更新火力金币数值
        if (GameUpdateCenter.GetFireUpdateCoins火力升级费用(GamePref.sInstance.ZWeaponHurtNeedmoney, GamePref.sInstance.ZWeaponHurtRan, GamePref.sInstance.ZWeaponHurtte) > 1000000000000000)
        {
            huoli_needmoney_text.text = (GameUpdateCenter.GetFireUpdateCoins火力升级费用(GamePref.sInstance.ZWeaponHurtNeedmoney, GamePref.sInstance.ZWeaponHurtRan, GamePref.sInstance.ZWeaponHurtte) / 1e15f).ToString("f1") + "P";
        }
        else if (GameUpdateCenter.GetFireUpdateCoins火力升级费用(GamePref.sInstance.ZWeaponHurtNeedmoney, GamePref.sInstance.ZWeaponHurtRan, GamePref.sInstance.ZWeaponHurtte) > 1000000000000)
        {
            huoli_needmoney_text.text = (GameUpdateCenter.GetFireUpdateCoins火力升级费用(GamePref.sInstance.ZWeaponHurtNeedmoney, GamePref.sInstance.ZWeaponHurtRan, GamePref.sInstance.ZWeaponHurtte) / 1e12f).ToString("f1") + "T";
        }
        else if (GameUpdateCenter.GetFireUpdateCoins火力升级费用(GamePref.sInstance.ZWeaponHurtNeedmoney, GamePref.sInstance.ZWeaponHurtRan, GamePref.sInstance.ZWeaponHurtte) > 1000000000)
        {
            huoli_needmoney_text.text = (GameUpdateCenter.GetFireUpdateCoins火力升级费用(GamePref.sInstance.ZWeaponHurtNeedmoney, GamePref.sInstance.ZWeaponHurtRan, GamePref.sInstance.ZWeaponHurtte) / 1e9f).ToString("f1") + "G";
        }
        else if (GameUpdateCenter.GetFireUpdateCoins火力升级费用(GamePref.sInstance.ZWeaponHurtNeedmoney, GamePref.sInstance.ZWeaponHurtRan, GamePref.sInstance.ZWeaponHurtte) > 1000000)
        {
            huoli_needmoney_text.text = (GameUpdateCenter.GetFireUpdateCoins火力升级费用(GamePref.sInstance.ZWeaponHurtNeedmoney, GamePref.sInstance.ZWeaponHurtRan, GamePref.sInstance.ZWeaponHurtte) / 1e6f).ToString("f1") + "M";
        }
        else if (GameUpdateCenter.GetFireUpdateCoins火力升级费用(GamePref.sInstance.ZWeaponHurtNeedmoney, GamePref.sInstance.ZWeaponHurtRan, GamePref.sInstance.ZWeaponHurtte) >= 1000)
        {
            huoli_needmoney_text.text = (GameUpdateCenter.GetFireUpdateCoins火力升级费用(GamePref.sInstance.ZWeaponHurtNeedmoney, GamePref.sInstance.ZWeaponHurtRan, GamePref.sInstance.ZWeaponHurtte) / 1000f).ToString("f1") + "K";
        }
        else if (GameUpdateCenter.GetFireUpdateCoins火力升级费用(GamePref.sInstance.ZWeaponHurtNeedmoney, GamePref.sInstance.ZWeaponHurtRan, GamePref.sInstance.ZWeaponHurtte) <= 999)
        {
            huoli_needmoney_text.text = GameUpdateCenter.GetFireUpdateCoins火力升级费用(GamePref.sInstance.ZWeaponHurtNeedmoney, GamePref.sInstance.ZWeaponHurtRan, GamePref.sInstance.ZWeaponHurtte).ToString();
        }
        //更新金币数值
        money_level_text.text = string.Format("(Lv {0})", GamePref.sInstance.MoneyProfitLevel + 1);
        // Coin value is shown with the same size suffixes as the other stats.
        if (GameUpdateCenter.GetJinbi金币价值(GamePref.sInstance.MoneyProfitLevel) > 1000000000000000)
        {
            money_number_text.text = (GameUpdateCenter.GetJinbi金币价值(GamePref.sInstance.MoneyProfitLevel) / 1e15f).ToString("f1") + "P";
        }
        else if (GameUpdateCenter.GetJinbi金币价值(GamePref.sInstance.MoneyProfitLevel) > 1000000000000)
        {
            money_number_text.text = (GameUpdateCenter.GetJinbi金币价值(GamePref.sInstance.MoneyProfitLevel) / 1e12f).ToString("f1") + "T";
        }
        else if (GameUpdateCenter.GetJinbi金币价值(GamePref.sInstance.MoneyProfitLevel) > 1000000000)
        {
            money_number_text.text = (GameUpdateCenter.GetJinbi金币价值(GamePref.sInstance.MoneyProfitLevel) / 1000000000).ToString("f1") + "G";
        }
        else if (GameUpdateCenter.GetJinbi金币价值(GamePref.sInstance.MoneyProfitLevel) > 1000000)
        {
            money_number_text.text = (GameUpdateCenter.GetJinbi金币价值(GamePref.sInstance.MoneyProfitLevel) / 1000000).ToString("f1") + "M";
        }
        else if (GameUpdateCenter.GetJinbi金币价值(GamePref.sInstance.MoneyProfitLevel) > 1000)
        {
            money_number_text.text = (GameUpdateCenter.GetJinbi金币价值(GamePref.sInstance.MoneyProfitLevel) / 1000).ToString("f1") + "K";
        }
        else if (GameUpdateCenter.GetJinbi金币价值(GamePref.sInstance.MoneyProfitLevel) <= 1000)
        {
            money_number_text.text = GameUpdateCenter.GetJinbi金币价值(GamePref.sInstance.MoneyProfitLevel).ToString();
        }
        //更新金币数值
        if (GameUpdateCenter.ProfitMoney金币价值升级费用(GamePref.sInstance.MoneyProfitNeedMoney, GamePref.sInstance.MoneyProfitRan, GamePref.sInstance.MoneyProfitte) > 1000000000000000)
        {
            money_needmoney_text.text = (GameUpdateCenter.ProfitMoney金币价值升级费用(GamePref.sInstance.MoneyProfitNeedMoney, GamePref.sInstance.MoneyProfitRan, GamePref.sInstance.MoneyProfitte) / 1e15f).ToString("f1") + "P";
        }
        else if (GameUpdateCenter.ProfitMoney金币价值升级费用(GamePref.sInstance.MoneyProfitNeedMoney, GamePref.sInstance.MoneyProfitRan, GamePref.sInstance.MoneyProfitte) > 1000000000000)
        {
            money_needmoney_text.text = (GameUpdateCenter.ProfitMoney金币价值升级费用(GamePref.sInstance.MoneyProfitNeedMoney, GamePref.sInstance.MoneyProfitRan, GamePref.sInstance.MoneyProfitte) / 1e12f).ToString("f1") + "T";
        }
        else if (GameUpdateCenter.ProfitMoney金币价值升级费用(GamePref.sInstance.MoneyProfitNeedMoney, GamePref.sInstance.MoneyProfitRan, GamePref.sInstance.MoneyProfitte) > 1000000000)
        {
            money_needmoney_text.text = (GameUpdateCenter.ProfitMoney金币价值升级费用(GamePref.sInstance.MoneyProfitNeedMoney, GamePref.sInstance.MoneyProfitRan, GamePref.sInstance.MoneyProfitte) / 1000000000).ToString("f1") + "G";
        }
        else if (GameUpdateCenter.ProfitMoney金币价值升级费用(GamePref.sInstance.MoneyProfitNeedMoney, GamePref.sInstance.MoneyProfitRan, GamePref.sInstance.MoneyProfitte) > 1000000)
        {
            money_needmoney_text.text = (GameUpdateCenter.ProfitMoney金币价值升级费用(GamePref.sInstance.MoneyProfitNeedMoney, GamePref.sInstance.MoneyProfitRan, GamePref.sInstance.MoneyProfitte) / 1000000).ToString("f1") + "M";
        }
        else if (GameUpdateCenter.ProfitMoney金币价值升级费用(GamePref.sInstance.MoneyProfitNeedMoney, GamePref.sInstance.MoneyProfitRan, GamePref.sInstance.MoneyProfitte) >= 1000)
        {
            money_needmoney_text.text = (GameUpdateCenter.ProfitMoney金币价值升级费用(GamePref.sInstance.MoneyProfitNeedMoney, GamePref.sInstance.MoneyProfitRan, GamePref.sInstance.MoneyProfitte) / 1000).ToString("f1") + "K";
        }
        else if (GameUpdateCenter.ProfitMoney金币价值升级费用(GamePref.sInstance.MoneyProfitNeedMoney, GamePref.sInstance.MoneyProfitRan, GamePref.sInstance.MoneyProfitte) <= 999)
        {
            money_needmoney_text.text = GameUpdateCenter.ProfitMoney金币价值升级费用(GamePref.sInstance.MoneyProfitNeedMoney, GamePref.sInstance.MoneyProfitRan, GamePref.sInstance.MoneyProfitte).ToString();
        }
        //更新日常数值
        daymoney_level_text.text = string.Format("(Lv {0})", GamePref.sInstance.MoneyDailyLevel + 1);
        // Daily bonus uses the same scale, with its own MoneyDailyLevel.
        if (GameUpdateCenter.GetDailyBonus日常收益基础回报(GamePref.sInstance.MoneyDailyLevel) > 1000000000000000)
        {
            daymoney_number_text.text = (GameUpdateCenter.GetDailyBonus日常收益基础回报(GamePref.sInstance.MoneyDailyLevel) / 1e15f).ToString("f1") + "P";
        }
        else if (GameUpdateCenter.GetDailyBonus日常收益基础回报(GamePref.sInstance.MoneyDailyLevel) > 1000000000000)
        {
            daymoney_number_text.text = (GameUpdateCenter.GetDailyBonus日常收益基础回报(GamePref.sInstance.MoneyDailyLevel) / 1e12f).ToString("f1") + "T";
        }
        else if (GameUpdateCenter.GetDailyBonus日常收益基础回报(GamePref.sInstance.MoneyDailyLevel) > 1000000000)
        {
            daymoney_number_text.text = (GameUpdateCenter.GetDailyBonus日常收益基础回报(GamePref.sInstance.MoneyDailyLevel) / 1000000000).ToString("f1") + "G";
        }
        else if (GameUpdateCenter.GetDailyBonus日常收益基础回报(GamePref.sInstance.MoneyDailyLevel) > 1000000)
        {
            daymoney_number_text.text = (GameUpdateCenter.GetDailyBonus日常收益基础回报(GamePref.sInstance.MoneyDailyLevel) / 1000000).ToString("f1") + "M";
        }
        else if (GameUpdateCenter.GetDailyBonus日常收益基础回报(GamePref.sInstance.MoneyDailyLevel) > 1000)
        {
            daymoney_number_text.text = (GameUpdateCenter.GetDailyBonus日常收益基础回报(GamePref.sInstance.MoneyDailyLevel) / 1000).ToString("f1") + "K";
        }
        else if (GameUpdateCenter.GetDailyBonus日常收益基础回报(GamePref.sInstance.MoneyDailyLevel) <= 1000)
        {
            daymoney_number_text.text = GameUpdateCenter.GetDailyBonus日常收益基础回报(GamePref.sInstance.MoneyDailyLevel).ToString();
        }
        //更新日常金币
        if (GameUpdateCenter.DayMoney日常收益升级费用(GamePref.sInstance.MoneyDayNeedMoney, GamePref.sInstance.MoneyDaylyRan, GamePref.sInstance.MoneyDaylyte) > 1000000000000000)
        {
            daymoney_needmoney_text.text = (GameUpdateCenter.DayMoney日常收益升级费用(GamePref.sInstance.MoneyDayNeedMoney, GamePref.sInstance.MoneyDaylyRan, GamePref.sInstance.MoneyDaylyte) / 1e15f).ToString("f1") + "P";
        }
        else if (GameUpdateCenter.DayMoney日常收益升级费用(GamePref.sInstance.MoneyDayNeedMoney, GamePref.sInstance.MoneyDaylyRan, GamePref.sInstance.MoneyDaylyte) > 1000000000000)
        {
            daymoney_needmoney_text.text = (GameUpdateCenter.DayMoney日常收益升级费用(GamePref.sInstance.MoneyDayNeedMoney, GamePref.sInstance.MoneyDaylyRan, GamePref.sInstance.MoneyDaylyte) / 1e12f).ToString("f1") + "T";
        }
        else if (GameUpdateCenter.DayMoney日常收益升级费用(GamePref.sInstance.MoneyDayNeedMoney, GamePref.sInstance.MoneyDaylyRan, GamePref.sInstance.MoneyDaylyte) > 1000000000)
        {
            daymoney_needmoney_text.text = (GameUpdateCenter.DayMoney日常收益升级费用(GamePref.sInstance.MoneyDayNeedMoney, GamePref.sInstance.MoneyDaylyRan, GamePref.sInstance.MoneyDaylyte) / 1000000000).ToString("f1") + "G";
        }
        else if (GameUpdateCenter.DayMoney日常收益升级费用(GamePref.sInstance.MoneyDayNeedMoney, GamePref.sInstance.MoneyDaylyRan, GamePref.sInstance.MoneyDaylyte) > 1000000)
        {
            daymoney_needmoney_text.text = (GameUpdateCenter.DayMoney日常收益升级费用(GamePref.sInstance.MoneyDayNeedMoney, GamePref.sInstance.MoneyDaylyRan, GamePref.sInstance.MoneyDaylyte) / 1000000).ToString("f1") + "M";
        }
        else if (GameUpdateCenter.DayMoney日常收益升级费用(GamePref.sInstance.MoneyDayNeedMoney, GamePref.sInstance.MoneyDaylyRan, GamePref.sInstance.MoneyDaylyte) >= 1000)
        {
            daymoney_needmoney_text.text = (GameUpdateCenter.DayMoney日常收益升级费用(GamePref.sInstance.MoneyDayNeedMoney, GamePref.sInstance.MoneyDaylyRan, GamePref.sInstance.MoneyDaylyte) / 1000).ToString("f1") + "K";
        }
        else if (GameUpdateCenter.DayMoney日常收益升级费用(GamePref.sInstance.MoneyDayNeedMoney, GamePref.sInstance.MoneyDaylyRan, GamePref.sInstance.MoneyDaylyte) <= 999)
        {
            daymoney_needmoney_text.text = GameUpdateCenter.DayMoney日常收益升级费用(GamePref.sInstance.MoneyDayNeedMoney, GamePref.sInstance.MoneyDaylyRan, GamePref.sInstance.MoneyDaylyte).ToString();
        }
        //将适合级为最高级
        if (GamePref.sInstance.PlayerHpLevel + 1 == 200)
        {
            if (DDLang.IsCN_OR_TW() && isCH)
            {
                hp_needmoney_text.text = "最高级";
            }
            else
            {
                hp_needmoney_text.text = "Max";
            }
        }
        // The language choice here uses the same device-plus-isCH test as the title.
        if (GamePref.sInstance.ZWeaponHurtLevel + 1 == 999)
        {
            if (DDLang.IsCN_OR_TW() && isCH)
            {
                huoli_needmoney_text.text = "最高级";
            }
            else
            {
                huoli_needmoney_text.text = "Max";
            }
        }
        if (GamePref.sInstance.MoneyDailyLevel + 1 == 999)
        {
            if (DDLang.IsCN_OR_TW() && isCH)
            {
                daymoney_needmoney_text.text = "最高级";
            }
            else
            {
                daymoney_needmoney_text.text = "Max";
            }
        }
        if (GamePref.sInstance.MoneyProfitLevel + 1 == 999)
        {
            if (DDLang.IsCN_OR_TW() && isCH)
            {
                money_needmoney_text.text = "最高级";
            }
            else
            {
                money_needmoney_text.text = "Max";
            }
        }
        if (GamePref.sInstance.ZWeaponSpeedLevel + 1 == 999)
        {
            if (DDLang.IsCN_OR_TW() && isCH)
            {
                speed_needmoney_text.text = "最高级";
            }
            else
            {
                speed_needmoney_text.text = "Max";
            }
        }
    }
    /// <summary>
    /// 购买载具所需的金币
    /// </summary>
    void buyneedmoney()
    {
        // The prices match BuyaircraftMoney for pages 1 to 6; page 0 matches no case.
        switch (pv.mPageIndex第几页0起)
        {
            case 1:
                needMoney = 6000;
                break;
            case 2:
                needMoney = 10000;
                break;
            case 3:
                needMoney = 12000;
                break;
            case 4:
                needMoney = 20000;
                break;
            case 5:
                needMoney = 25000;
                break;
            case 6:
                needMoney = 40000;
                break;
        }
        // This is integer division with "K" appended: 6000 gives "6K" and 25000 gives "25K".
        needMoney_text.text = (needMoney / 1000) + "K";
    }
    /// <summary>
    ///购买后的状态变化
    /// </summary>
    void IsBuyOn()
    {
        // With the main panel open, paging onto an owned aircraft selects it at once:
        // ChooseName_Player is written on every frame while that page is shown.
        if (GamePref.sInstance.Player_Dic.Count > 0)
        {
            if (ZWeapon_on)
            {
                if (GamePref.sInstance.Player_Dic[PlayerName[pv.mPageIndex第几页0起]])
                {
                    ZWeapon_img.sprite = ZWeapon_sprite[1];
                    panel.SetActive(true);
                    GamePref.sInstance.ChooseName_Player = PlayerName[pv.mPageIndex第几页0起];
                    buybtn.SetActive(false);
                }
                else
                {
                    ZWeapon_img.sprite = ZWeapon_sprite[0];
                    panel.SetActive(false);
                    buybtn.SetActive(true);
                }
            }
        }

    }
    //金币显示
    public void money金币()
    {
        // Each branch parses the stored string again. The scale steps are P above 1e15, T above
        // 1e12, G above 1e9, M above 1e6 and K from exactly 1000.
        if (long.Parse(GamePref.sInstance.ZuanShiMoney) > 1000000000000000)
        {
            // Appending ".00" guarantees a dot when the division is exact. The code then keeps the
            // integer part plus the dot and one digit, so 1,234,567 becomes "1.2M" (truncated, not
            // rounded). The quotient is written with a dot whatever the device's locale.
            string zong = (long.Parse(GamePref.sInstance.ZuanShiMoney) / 1e15).ToString(System.Globalization.CultureInfo.InvariantCulture) + ".00";
            myMoney_text.text = zong.Substring(0, zong.IndexOf(".")).Trim() + zong.Substring(zong.IndexOf("."), 2).Trim() + "P";
        }
        else if (long.Parse(GamePref.sInstance.ZuanShiMoney) > 1000000000000)
        {
            string zong = (long.Parse(GamePref.sInstance.ZuanShiMoney) / 1e12).ToString(System.Globalization.CultureInfo.InvariantCulture) + ".00";
            myMoney_text.text = zong.Substring(0, zong.IndexOf(".")).Trim() + zong.Substring(zong.IndexOf("."), 2).Trim() + "T";
        }
        else if (long.Parse(GamePref.sInstance.ZuanShiMoney) > 1000000000)
        {
            string zong = (long.Parse(GamePref.sInstance.ZuanShiMoney) / 1e9).ToString(System.Globalization.CultureInfo.InvariantCulture) + ".00";
            myMoney_text.text = zong.Substring(0, zong.IndexOf(".")).Trim() + zong.Substring(zong.IndexOf("."), 2).Trim() + "G";
        }
        else if (long.Parse(GamePref.sInstance.ZuanShiMoney) > 1000000)
        {
            string zong = (long.Parse(GamePref.sInstance.ZuanShiMoney) / 1e6).ToString(System.Globalization.CultureInfo.InvariantCulture) + ".00";
            myMoney_text.text = zong.Substring(0, zong.IndexOf(".")).Trim() + zong.Substring(zong.IndexOf("."), 2).Trim() + "M";
        }
        else if (long.Parse(GamePref.sInstance.ZuanShiMoney) >= 1000)
        {
            // Dividing by 1000.0 keeps the fraction. 1500 gives "1.5" plus ".00", which becomes
            // "1.5K"; an exact 2000 gives "2.00", which becomes "2.0K".
            string zong = (long.Parse(GamePref.sInstance.ZuanShiMoney) / 1000.0).ToString(System.Globalization.CultureInfo.InvariantCulture) + ".00";
            myMoney_text.text = zong.Substring(0, zong.IndexOf(".")).Trim() + zong.Substring(zong.IndexOf("."), 2).Trim() + "K";
        }
        else if (long.Parse(GamePref.sInstance.ZuanShiMoney) <= 999)
        {
            // Balances below 1000 show the stored string exactly as it is.
            myMoney_text.text = GamePref.sInstance.ZuanShiMoney;
        }
        // The tips are re-evaluated after the label so that they follow the new balance straight
        // away.
        Buy_tip();
    }
    /// <summary>
    /// 体力（加载到界面）spritePFB
    /// </summary>
    void spirit体力数值显示()
    {
        //每 5 分钟 恢复 1 体力。 上限为：85 体力
        if (GamePref.sInstance.Spirit >= 85)
        {
            T1 = DDDateTool.Now;
            T2 = DDDateTool.Now;
            GamePref.sInstance.ThreeTime = T1.ToString();
            GamePref.sInstance.FourTime = T2.ToString();
            GamePref.sInstance.Addspirit = 0;
            GamePref.sInstance.Notspirit = 0;
            addspirit_gb.SetActive(false);
        }
        else
        {
            addspirit_gb.SetActive(true);
        }
        // Reparsed every step, so changes that other code makes to ThreeTime take effect at once.
        T1 = Convert.ToDateTime(GamePref.sInstance.ThreeTime);
        // Number of whole or partial five-minute (300 second) periods since ThreeTime, rounded up,
        // so the one under way counts too: 301 seconds gives 2, and the countdown below runs to
        // that period's end.
        GamePref.sInstance.Notspirit = (int)Mathf.Ceil((float)((DDDateTool.Now - T1).TotalSeconds / 300));
        // Addspirit remembers how many periods have already been paid out, so each period adds one
        // stamina only once across frames, and only once it has ended. Both counters are reset to
        // 0 whenever stamina is at or above 85.
        while (GamePref.sInstance.Addspirit < GamePref.sInstance.Notspirit - 1)
        {
            //增加体力的相同次数      
            GamePref.sInstance.Addspirit++;
            // For example, if ThreeTime was 650 seconds ago, Notspirit is ceil(2.17) = 3, and the
            // loop raises Addspirit to 2 and adds 2 stamina in total; frames that follow add
            // nothing until 900 seconds have passed.
            GamePref.sInstance.Spirit++;
        }

        // Clamping here also trims any overshoot from ad rewards, which add 20 without checking
        // the cap.
        if (GamePref.sInstance.Spirit >= 85)
        {
            GamePref.sInstance.Spirit = 85;
        }
        spirit_num_text.text = GamePref.sInstance.Spirit.ToString();
        spirit_png.GetComponent<Image>().fillAmount = GamePref.sInstance.Spirit / 85f;
        // The two +1/-1 terms cancel, leaving the seconds left until the end of period Notspirit,
        // measured from T2. When the seconds part is below 10, the other branch adds a leading
        // zero: 250 seconds left shows "04:10", and 245 shows "04:05". The fixed "0" before the
        // minutes assumes a single-digit minute, which holds while less than 600 seconds remain.
        if ((((int)((300 * GamePref.sInstance.Notspirit) + 1 - (DDDateTool.Now - T2).TotalSeconds - 1)) % 60) < 10)
        {
            // At the cap the countdown is hidden, because no period is running.
            if (GamePref.sInstance.Spirit >= 85)
            {
                spirit_time_text.gameObject.SetActive(false);
            }
            else
            {
                spirit_time_text.gameObject.SetActive(true);
                spirit_time_text.text = string.Format("0{0}:0{1}", ((int)((300 * GamePref.sInstance.Notspirit - (DDDateTool.Now - T2).TotalSeconds) % 3600) / 60), (int)((300 * GamePref.sInstance.Notspirit - (DDDateTool.Now - T2).TotalSeconds) % 60));
            }
        }
        else
        {
            if (GamePref.sInstance.Spirit >= 85)
            {
                spirit_time_text.gameObject.SetActive(false);
            }
            else
            {
                spirit_time_text.gameObject.SetActive(true);
                spirit_time_text.text = string.Format("0{0}:{1}", ((int)((300 * GamePref.sInstance.Notspirit - (DDDateTool.Now - T2).TotalSeconds) % 3600) / 60), (int)((300 * GamePref.sInstance.Notspirit - (DDDateTool.Now - T2).TotalSeconds) % 60));
            }
        }
    }
    /// <summary>
    /// 看广告获取体力
    /// </summary>
    public void Addspirit获取体力广告()
    {

        if (GamePref.sInstance.IsMusicPlay)
        {
            GamePool.SpawnButtonClick_按钮点击(this);
        }
        // The reward is granted only when the ad callback reports success; a failed or skipped ad
        // returns without changes.
        DDAd.sInstance.RewardAdShow(delegate (bool yes) {

            if (!yes)
            {
                return;
            }
            if (GamePref.sInstance.IsMusicPlay)
            {
                GamePool.AddSprite吃体力音乐(this);
            }
            // This can go above 85 for a moment; the next FixedUpdate pass clamps it to 85.
            GamePref.sInstance.Spirit += 20;
        });
    }
    //主武器面板隐藏
    void ZWeapon主武器面板隐藏()
    {
        // Unity's bool conversion of a GameObject is true when the reference is assigned and not
        // destroyed, so an assigned panel is hidden at Start.
        if (ZWeapon)
        {
            ZWeapon.SetActive(false);
        }
        else
        {
            ZWeapon.SetActive(true);
        }


    }
    //主武器升级面板
    public void ZWeapon主武器面板()
    {
        if (GamePref.sInstance.IsMusicPlay)
        {
            GamePool.SpawnButtonClick_按钮点击(this);
        }
        btn[0].AddComponent<BtnDown>();
        // Clicking while the panel is open closes it, except when the guide stage is 2.
        if (ZWeapon_on)
        {
            if (GamePref.sInstance.CountIsOnLevel != 2)
            {
                ZWeapon_on = false;
                Xmain.UIpushCount = 0;
                ZWeapon.SetActive(false);
            }
        }
        else
        {
            // The first open during the upgrade guide ends it: it destroys the guide object, moves
            // the stage to 2 so that LevelUp升级指引显示 never triggers again, and stops the button
            // highlight animation.
            if (GamePref.sInstance.CountIsOnLevel == 1)
            {
                GamePref.sInstance.yesgame = false;
                Xmain.UIpushCount = 1;
                Destroy(LevelUpHelp);
                GamePref.sInstance.CountIsOnLevel = 2;
                btn[0].GetComponent<Animator>().SetBool("OK", false);
                ep.count = 1;
            }
            // Opening clears every other panel flag and hides their objects, so that one panel
            // stays open. ZWisOnBuy is cleared before Buy_tip runs, which hides this panel's tip.
            ZWeapon_on = true;
            FWeapon_on = false;
            Money_on = false;
            Xmain.UIpushCount = 1;
            ZWisOnBuy = false;
            contract_on = false;
            Collect_on = false;
            ZWeapon.SetActive(true);
            // Opens the page view on the currently chosen aircraft, or on the first page when
            // PlayerName has no page for it.
            pv.mPageIndex第几页0起 = Math.Max(0, Array.IndexOf(PlayerName, GamePref.sInstance.ChooseName_Player));
            // The layout has to be refreshed after the index is changed directly, otherwise the
            // page view keeps showing the old page.
            pv.UpdatePageViewLayout修改了属性后更新外观();
            FWeapon.SetActive(false);
            Money.SetActive(false);
            contract.SetActive(false);
            Collect.SetActive(false);
            Buy_tip();
        }
    }
    /// <summary>
    /// 副武器升级面板
    /// </summary>
    public void FWeapon副武器面板()
    {
        if (GamePref.sInstance.IsMusicPlay)
        {
            GamePool.SpawnButtonClick_按钮点击(this);
        }
        btn[1].AddComponent<BtnDown>();
        // Works like the main weapon panel, without the guide handling. FWisOnBuy is cleared
        // before Buy_tip so that the power-up tip disappears once the panel has been seen.
        if (FWeapon_on)
        {
            FWeapon_on = false;
            Xmain.UIpushCount = 0;
            FWeapon.SetActive(false);
        }
        else
        {
            FWeapon_on = true;
            ZWeapon_on = false;
            Money_on = false;
            Xmain.UIpushCount = 1;
            FWisOnBuy = false;
            contract_on = false;
            Collect_on = false;
            ZWeapon.SetActive(false);
            FWeapon.SetActive(true);
            Money.SetActive(false);
            contract.SetActive(false);
            Collect.SetActive(false);
            Buy_tip();
        }
    }
    //增益面板(金币）

    public void Money金币面板()
    {
        if (GamePref.sInstance.IsMusicPlay)
        {
            GamePool.SpawnButtonClick_按钮点击(this);
        }
        btn[2].AddComponent<BtnDown>();
        // The coin panel toggles in the same way; clearing MisOnBuy before Buy_tip hides its tip.
        if (Money_on)
        {
            Money_on = false;
            Xmain.UIpushCount = 0;
            Money.SetActive(false);
        }
        else
        {
            ZWeapon_on = false;
            FWeapon_on = false;
            Money_on = true;
            Xmain.UIpushCount = 1;
            MisOnBuy = false;
            contract_on = false;
            Collect_on = false;
            ZWeapon.SetActive(false);
            FWeapon.SetActive(false);
            Money.SetActive(true);
            contract.SetActive(false);
            Collect.SetActive(false);
            Buy_tip();
        }
    }
    /// <summary>
    /// 购买载具，由DDPage传回的pageIndex
    /// 解锁飞机
    /// </summary>
    public void BuyCar购买载具()
    {
        btn[3].AddComponent<BtnDown>();
        //根据条件购买载具
        if (needMoney <= long.Parse(GamePref.sInstance.ZuanShiMoney))
        {
            if (GamePref.sInstance.IsMusicPlay)
            {
                GamePool.BuyCar购买载具音乐(this);
            }
            buyon.Play();
            // Marks the shown aircraft as owned. While the main panel is open, IsBuyOn picks this
            // up on the next frame, shows the owned sprite and selects it.
            GamePref.sInstance.SettingPlayerDic(PlayerName[pv.mPageIndex第几页0起], true);
            GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) - needMoney).ToString();
        }
        else
        {
            Debug.Log("不够钱");
        }
        // Runs on success and on failure alike, so the coin label and the tips always match the
        // stored balance.
        money金币();//调用金币显示
    }
    //控制音乐的开关
    public void music_btn音乐开关()
    {

        // The click sound is tested before the toggle, so it plays when music is being turned off
        // and stays silent when music is being turned on.
        if (GamePref.sInstance.IsMusicPlay)
        {
            GamePool.SpawnButtonClick_按钮点击(this);
        }
        if (GamePref.sInstance.IsMusicPlay)
        {
            GamePref.sInstance.IsMusicPlay = false;
            music_control.count = 1;
            Png图片变换();
            // The background music is muted by volume, not stopped, so turning it back on resumes
            // it at full volume.
            BGMusic.volume = 0;
        }
        else
        {
            GamePref.sInstance.IsMusicPlay = true;
            music_control.count = 1;
            Png图片变换();
            BGMusic.volume = 1;
        }
    }
    //控制震动的开关
    public void vibrate_btn振动开关()
    {
        // The click sound depends on the music setting, not on vibration.
        if (GamePref.sInstance.IsMusicPlay)
        {
            GamePool.SpawnButtonClick_按钮点击(this);
        }
        if (GamePref.sInstance.IsVibratePlay)
        {
            GamePref.sInstance.IsVibratePlay = false;
            Png图片变换();
        }
        else
        {
            GamePref.sInstance.IsVibratePlay = true;
            Png图片变换();
        }
    }
    /// <summary>
    /// 设置面板
    /// </summary>
    public void shezhi设置按钮()
    {
        if (GamePref.sInstance.IsMusicPlay)
        {
            GamePool.SpawnButtonClick_按钮点击(this);
        }
        // Unlike the other panels, the settings panel leaves UIpushCount unchanged when it opens
        // or closes.
        if (contract_on)
        {
            contract_on = false;
            contract.SetActive(false);
        }
        else
        {
            ZWeapon_on = false;
            FWeapon_on = false;
            Money_on = false;
            Collect_on = false;
            contract_on = true;
            contract.SetActive(true);
            ZWeapon.SetActive(false);
            FWeapon.SetActive(false);
            Money.SetActive(false);
            Collect.SetActive(false);
        }
    }
    //选择玩家的左右显示
    //买载具进行选择（玩家载具左移点击事件）
    public void Left()
    {
        if (GamePref.sInstance.IsMusicPlay)
        {
            GamePool.SpawnButtonClick_按钮点击(this);
        }
        // Pressing Left hides the left purchase tip until the next Start, even on the first page.
        leftbuy = false;
        // The index never goes below 0; the layout refresh runs either way.
        if (pv.mPageIndex第几页0起 - 1 >= 0)
        {
            pv.mPageIndex第几页0起--;
        }
        pv.UpdatePageViewLayout修改了属性后更新外观();
    }
    public void Right()
    {
        if (GamePref.sInstance.IsMusicPlay)
        {
            GamePool.SpawnButtonClick_按钮点击(this);
        }
        // Pressing Right hides the right purchase tip in the same way.
        rightbuy = false;
        // The index stays below the page count of the page view.
        if (pv.mPageIndex第几页0起 + 1 < pv.mPageCount页数)
        {
            pv.mPageIndex第几页0起++;
        }
        pv.UpdatePageViewLayout修改了属性后更新外观();
    }
    /// <summary>
    ///  暂停面板再次开始游戏
    /// </summary>
    public void pushBtn点击了按钮()
    {
        GamePref.sInstance.yesgame = false;
        Xmain.UIpushCount = 1;
    }
    /// <summary>
    ///  收藏图标的设置
    /// </summary>
    public void CollectOn图标买卖()
    {
        // The click sound plays on both opening and closing, because music is tested in each
        // branch.
        if (Collect_on)
        {
            Collect_on = false;
            Xmain.UIpushCount = 0;
            Collect.SetActive(false);
            if (GamePref.sInstance.IsMusicPlay)
            {
                GamePool.SpawnButtonClick_按钮点击(this);
            }
        }
        else
        {
            if (GamePref.sInstance.IsMusicPlay)
            {
                GamePool.SpawnButtonClick_按钮点击(this);
            }
            // Opening the collection also clears yesgame, as the first guide step and pushBtn点击了按钮
            // do.
            Xmain.UIpushCount = 1;
            GamePref.sInstance.yesgame = false;
            ZWeapon_on = false;
            FWeapon_on = false;
            Money_on = false;
            contract_on = false;
            Collect_on = true;
            contract.SetActive(false);
            ZWeapon.SetActive(false);
            FWeapon.SetActive(false);
            Money.SetActive(false);
            Collect.SetActive(true);
        }
    }
    /// <summary>
    ///  下一关状态调整
    /// </summary>
    public void NextLevel()
    {
        // The level is raised before the reload so that G关卡 in the new scene shows the next
        // numbers.
        GamePref.sInstance.CurrentLevel++;
        SceneManager.LoadScene("main");
    }
    /// <summary>
    /// 转中英文
    /// </summary>
    public void ENORCH()
    {
        // isCH is static, so the new value survives the reload of "main", where Start applies it
        // to the title and the max-level labels.
        if (isCH)
        {
            isCH = false;
        }
        else
        {
            isCH = true;
        }
        SceneManager.LoadScene("main");
    }
    //BossKill
    public void NextBoss下一个boss()
    {
        // Adds 200,000,000 coins, then caps the stored balance at eighteen nines, which is below
        // long.MaxValue, so the sum stays within range while the balance is at or below the cap.
        GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) + 200000000).ToString();
        if (long.Parse(GamePref.sInstance.ZuanShiMoney) > 999999999999999999)
        {
            GamePref.sInstance.ZuanShiMoney = "999999999999999999";
        }
    }
}
