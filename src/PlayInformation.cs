/*
 * Runs the upgrade panel for five stats: main weapon fire rate, main weapon damage, player HP,
 * coin value and daily income. Each button handler follows the same steps. It compares the next
 * cost from GameUpdateCenter with the balance, which GamePref.sInstance.ZuanShiMoney stores as a
 * string. It then deducts that cost, saves it as the new base cost, rolls a random step for the
 * next cost from a level band, and raises the level. After that, sp, btnIsOn and xmain refresh the
 * effects, the buttons and the displays. All upgrade progress lives on the shared
 * GamePref.sInstance, so every handler reads and writes the same saved state.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using DD;

/// <summary>
/// Needs btn, the particle systems, HpNotUp_img with an Animator, HpNotUp_sp, xmain, sp,
/// LevelUpHelp and ep assigned in the scene, because no method checks them for null.
/// </summary>
public class PlayInformation : MonoBehaviour
{
    #region Info
    public static long
        //玩家持有钻石
        HaveMoney;

    public static long   //Y主炮火焰射速等级
               Btl_Speed_Level;
    public static double Btl_S_Proportion,// 比例
                         Btl_S_InitialSpeed,//每级增加的射速
                         Levelup_BtlSpeed_Priportion,//主炮射速增加的倍率
                         Levelup_BtlSpeed_InitialSpeed;//主炮射速增加的射速

    public static long   //主炮火力等级
                Btl_Hurt_Level;
    public static double Btl_H_Proportion, //比例
                         Btl_H_InitialHurt,//每级增加的火力值
                         Levelup_BtlHurt_Proportion,//主炮火力增加的倍率
                         Levelup_BtlHurt_InitialHurt;//主炮火力增加的火力值
    #endregion

    public static long
                        Btl2_Speed_Level;//副炮火焰射速等级
    public static double Btl2_S_Prioportion,//副炮每级增加的射速比例
                         Btl2_S_InitialSpeed,//副炮每级增加的射速值
                         Levelup_Btl2Speed_Priportion,//副炮增加的射速比例
                         Levelup_Btl2Speed_InitialHurt;//副炮增加的射速值

    public static long
                        Btl2_Hurt_Level;//副炮火力等级
    public static double Btl2_H_Proioportion;//副炮每级增加的火力比例
    public static long Btl2_H_InitialHurt;//副炮每级增加的伤害值
    public static double Levelup_Btl2Hurt_Priportion,//副炮增加的火力比例
                         Levelup_Btl2Hurt_InitialHurt;//副炮增加的火力值

    public static long
                Money_Profit_Level; //金币价值等级

    public static long
        Money_Profit_Priportion,//每级增加的比例
        Money_Profit_InitialPMoney;//每级增加的金币值

    public static double
        Levelup_Profit_Priportion,//击杀增加的倍率
        Levelup_Profit_InitialPMoney;//击杀增加的值

    public static long
            Money_Daily_Level;          //日常收益等级

    public static long
        Money_Daile_Priportion; //每级增加的倍率
    public static long Money_Daile_InitialDmoney;//的得到的钱

    public static double
        Levelup_Daile_Priportion,//升级增加的倍率
        Levelup_Daile_InitialPMoney;//升级增加的钱

    /// <summary>
    /// Holds the current time when TwoTime is seeded or when the daily income clock restarts; only
    /// its string form is saved.
    /// </summary>
    private DateTime T1;

    /// <summary>
    /// Button order, as btnIsOn uses it: 0 fire rate, 1 damage, 2 HP, 3 coin value, 4 daily income.
    /// Each element needs a Button, and element 0 also needs an Animator with an "OK" bool for the
    /// guide.
    /// </summary>
    public GameObject[] btn;
    /// <summary>
    /// ZWbuyon plays for fire rate, damage and HP upgrades; Mbuyon plays for coin value and daily
    /// income.
    /// </summary>
    public ParticleSystem ZWbuyon, Mbuyon;    //升级粒子
    [Header("生命等级不超过射速或火力")]
    public Image HpNotUp_img;
    /// <summary>
    /// Needs at least two sprites: index 1 is used when DDLang.IsCN_OR_TW() and Xmain.isCH are both
    /// true, and index 0 otherwise.
    /// </summary>
    public Sprite[] HpNotUp_sp;

    public Xmain xmain;
    public special sp;
    public GameObject LevelUpHelp;
    /// <summary>
    /// Its count is set to 1 when the first fire-rate upgrade ends the guide.
    /// </summary>
    public EventPermeate ep;
    void Awake()
    {
        // Seeds TwoTime only when nothing is saved yet, so an existing timestamp is never
        // overwritten on later loads.
        if (GamePref.sInstance.TwoTime == null)//如果为空的
        {
            T1 = DDDateTool.Now;
            GamePref.sInstance.TwoTime = T1.ToString();//重新加载时间
        }

        if (DDLang.IsCN_OR_TW() && Xmain.isCH)
        {
            HpNotUp_img.sprite = HpNotUp_sp[1];
        }
        else
        {
            HpNotUp_img.sprite = HpNotUp_sp[0];
        }
    }

    void Start()
    {
        btnIsOn();
    }

    void Update()
    {
        // The Animator is looked up every frame. A normalizedTime of 1 or more means layer 0's
        // current state has played through once, so the warning hides itself after its animation
        // until the HP handler shows it again.
        if (HpNotUp_img.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime >= 1)
        {
            HpNotUp_img.gameObject.SetActive(false);
        }
        // Checked every frame, so the guide stays forced on for as long as CountIsOnLevel is 2.
        LevelUp升级指引显示2();
    }


    /// <summary>
    /// While CountIsOnLevel is 2, shows LevelUpHelp, sets "OK" on the fire-rate button's Animator
    /// and enables its Guide. Only a fire-rate upgrade moves the count to 3 and turns this off.
    /// </summary>
    private void LevelUp升级指引显示2()
    {
        if (GamePref.sInstance.CountIsOnLevel == 2)
        {
            LevelUpHelp.SetActive(true);
            btn[0].GetComponent<Animator>().SetBool("OK", true);
            LevelUpHelp.GetComponent<Guide>().enabled = true;
        }
    }
    /// <summary>
    /// Enables each button only when its next cost is strictly below the balance, so a balance
    /// equal to the cost leaves it disabled, the same as the handlers' own check. Only cost is
    /// compared here; the level caps and the HP-versus-weapon rule are checked in the handlers, so
    /// a capped stat can still show an active button. Each call parses ZuanShiMoney again, and a
    /// non-numeric string makes long.Parse throw.
    /// </summary>
    public void btnIsOn()
    {
        if (GameUpdateCenter.BtlFactoryRate射速金币升级费用(GamePref.sInstance.ZWeaponSpeedNeedmoney, GamePref.sInstance.ZWeaponSpeedRan, GamePref.sInstance.ZWeaponSpeedte) < long.Parse(GamePref.sInstance.ZuanShiMoney))
        {
            btn[0].GetComponent<Button>().interactable = true;
        }
        else
        {
            btn[0].GetComponent<Button>().interactable = false;
        }

        if (GameUpdateCenter.GetFireUpdateCoins火力升级费用(GamePref.sInstance.ZWeaponHurtNeedmoney, GamePref.sInstance.ZWeaponHurtRan, GamePref.sInstance.ZWeaponHurtte) < long.Parse(GamePref.sInstance.ZuanShiMoney))
        {
            btn[1].GetComponent<Button>().interactable = true;
        }
        else
        {
            btn[1].GetComponent<Button>().interactable = false;
        }

        // The HP base cost and step are saved as strings and parsed here; the other four stats
        // pass their values directly.
        if (GameUpdateCenter.PlayerNeedMoney玩家hp(long.Parse(GamePref.sInstance.PlayerHpNeddmoneys), GamePref.sInstance.PlayerHpRan, long.Parse(GamePref.sInstance.PlayerHptes)) < long.Parse(GamePref.sInstance.ZuanShiMoney))
        {
            btn[2].GetComponent<Button>().interactable = true;
        }
        else
        {
            btn[2].GetComponent<Button>().interactable = false;
        }

        if (GameUpdateCenter.ProfitMoney金币价值升级费用(GamePref.sInstance.MoneyProfitNeedMoney, GamePref.sInstance.MoneyProfitRan, GamePref.sInstance.MoneyProfitte) < long.Parse(GamePref.sInstance.ZuanShiMoney))
        {
            btn[3].GetComponent<Button>().interactable = true;
        }
        else
        {
            btn[3].GetComponent<Button>().interactable = false;
        }

        if (GameUpdateCenter.DayMoney日常收益升级费用(GamePref.sInstance.MoneyDayNeedMoney, GamePref.sInstance.MoneyDaylyRan, GamePref.sInstance.MoneyDaylyte) < long.Parse(GamePref.sInstance.ZuanShiMoney))
        {
            btn[4].GetComponent<Button>().interactable = true;
        }
        else
        {
            btn[4].GetComponent<Button>().interactable = false;
        }
    }

    #region 金币价值修改
    /// <summary>
    /// A coin value upgrade needs cost below balance and MoneyProfitLevel below max minus 1. With a
    /// maximum of 100, levels 0 to 98 can upgrade and 99 is the last level reached. The cost
    /// function runs again with the same old inputs to deduct and then to store the new base cost,
    /// so MoneyProfitNeedMoney must change only after the deduction, and the random step must be
    /// rerolled after both. Both uses cast the cost to int.
    /// </summary>
    public void Profit金币价值按钮()
    {
        // Adds a BtnDown component to the pressed button on every call, before any check.
        btn[3].AddComponent<BtnDown>();
        #region 
        //刷新成本
        //记录升级级别GamePref.sInstance.MoneyProfitLevel
        //记录金币价值随机值GamePref.sInstance.MoneyProfitRan
        //需要升级的金币数量GamePref.sInstance.MoneyProfitte
        //记录升级成本GamePref.sInstance.MoneyProfitNeedMoney
        #endregion
        if (GameUpdateCenter.ProfitMoney金币价值升级费用(GamePref.sInstance.MoneyProfitNeedMoney, GamePref.sInstance.MoneyProfitRan, GamePref.sInstance.MoneyProfitte) < long.Parse(GamePref.sInstance.ZuanShiMoney) && GamePref.sInstance.MoneyProfitLevel < (GameUpdateCenter.GetMaxJinbi金币价值最大级别() - 1))
        {
            if (GamePref.sInstance.IsMusicPlay)
            {
                GamePool.LevelUp升级属性音乐(this);
            }
            Mbuyon.Play();
            //升级减少金币
            GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) - (int)GameUpdateCenter.ProfitMoney金币价值升级费用(GamePref.sInstance.MoneyProfitNeedMoney, GamePref.sInstance.MoneyProfitRan, GamePref.sInstance.MoneyProfitte)).ToString();
            //赋值更新花费
            GamePref.sInstance.MoneyProfitNeedMoney = (int)GameUpdateCenter.ProfitMoney金币价值升级费用(GamePref.sInstance.MoneyProfitNeedMoney, GamePref.sInstance.MoneyProfitRan, GamePref.sInstance.MoneyProfitte);
            //随机值
            profit金币价值随机值();
            //用来记录是几级
            GamePref.sInstance.MoneyProfitLevel++;
            // Runs after the level increment, so the boost effect and the displays below see the
            // new level.
            sp.MoneyProfit金币价值暴涨数();
            // Re-evaluates all five buttons, because the balance just dropped and another stat may
            // no longer be affordable.
            btnIsOn();
            xmain.nature玩家主属性数据();
            xmain.money金币();
        }
        else
        {
            // Tells the two failures apart. Below the cap, the failure means the balance did not
            // exceed the cost; otherwise the stat is at its top level.
            if (GamePref.sInstance.MoneyProfitLevel < (GameUpdateCenter.GetMaxJinbi金币价值最大级别() - 1))
            {
                DDLog.Log("升级失败，金币不够");
            }
            else
            {
                DDLog.Log("最高级了");
            }
        }
    }
    /// <summary>
    /// Keyed on the level about to be reached (level + 1), because the call comes before the
    /// increment. Random.Range(int,int) excludes its maximum. For example, old level 9 gives 10,
    /// which rolls 200 to 299, and old level 10 gives 11, which rolls 300 to 999. The last two
    /// branches share 20000 to 29999, so every level above 90 rolls the same range.
    /// </summary>
    private void profit金币价值随机值()
    {
        if ((GamePref.sInstance.MoneyProfitLevel + 1) <= 10)
        {
            GamePref.sInstance.MoneyProfitRan = UnityEngine.Random.Range(200, 300);
        }
        else if ((GamePref.sInstance.MoneyProfitLevel + 1) <= 30)
        {
            GamePref.sInstance.MoneyProfitRan = UnityEngine.Random.Range(300, 1000);
        }
        else if ((GamePref.sInstance.MoneyProfitLevel + 1) <= 40)
        {
            GamePref.sInstance.MoneyProfitRan = UnityEngine.Random.Range(1000, 2000);
        }
        else if ((GamePref.sInstance.MoneyProfitLevel + 1) <= 50)
        {
            GamePref.sInstance.MoneyProfitRan = UnityEngine.Random.Range(2000, 5000);
        }
        else if ((GamePref.sInstance.MoneyProfitLevel + 1) <= 60)
        {
            GamePref.sInstance.MoneyProfitRan = UnityEngine.Random.Range(5000, 10000);
        }
        else if ((GamePref.sInstance.MoneyProfitLevel + 1) <= 70)
        {
            GamePref.sInstance.MoneyProfitRan = UnityEngine.Random.Range(10000, 12000);
        }
        else if ((GamePref.sInstance.MoneyProfitLevel + 1) <= 80)
        {
            GamePref.sInstance.MoneyProfitRan = UnityEngine.Random.Range(12000, 15000);
        }
        else if ((GamePref.sInstance.MoneyProfitLevel + 1) <= 90)
        {
            GamePref.sInstance.MoneyProfitRan = UnityEngine.Random.Range(15000, 20000);
        }
        else if ((GamePref.sInstance.MoneyProfitLevel + 1) <= 110)
        {
            GamePref.sInstance.MoneyProfitRan = UnityEngine.Random.Range(20000, 30000);
        }
        else if ((GamePref.sInstance.MoneyProfitLevel + 1) > 110)
        {
            GamePref.sInstance.MoneyProfitRan = UnityEngine.Random.Range(20000, 30000);
        }
    }
    #endregion

    #region 日常收益修改
    /// <summary>
    /// Mirrors the coin value handler with MoneyDailyLevel and the daily bonus cap. Before anything
    /// changes, it also settles pending daily income and restarts the income clock.
    /// </summary>
    public void Daile日常收益按钮()
    {
        // Adds another BtnDown component on each press, as the other handlers do.
        btn[4].AddComponent<BtnDown>();
        //刷新成本
        //记录升级级别GamePref.sInstance.MoneyDailyLevel
        //记录日常收益随机值GamePref.sInstance.MoneyDaylyRan
        //需要升级的金币数量GamePref.sInstance.MoneyDaylyte
        //记录升级成本GamePref.sInstance.MoneyDayNeedMoney
        if (GameUpdateCenter.DayMoney日常收益升级费用(GamePref.sInstance.MoneyDayNeedMoney, GamePref.sInstance.MoneyDaylyRan, GamePref.sInstance.MoneyDaylyte) < long.Parse(GamePref.sInstance.ZuanShiMoney) && GamePref.sInstance.MoneyDailyLevel < (GameUpdateCenter.GetMaxDailyBonus日常收益最大级别()-1))
        {
            if (GamePref.sInstance.IsMusicPlay)
            {
                GamePool.LevelUp升级属性音乐(this);
            }
            // Next, SettingDayMoney receives the current level and W times the base return for
            // that level. Accumulated income is therefore credited at the old rate before the
            // level rises.
            Mbuyon.Play();
            //保存离线时间的游戏进度
            GamePref.sInstance.SettingDayMoney(GamePref.sInstance.MoneyDailyLevel.ToString(), GamePref.sInstance.W * GameUpdateCenter.GetDailyBonus日常收益基础回报(GamePref.sInstance.MoneyDailyLevel));

            // Restarting the income clock (OneTime, its tick count Q and the day) together with
            // zeroing W keeps the same span from being paid out twice.
            T1 = DDDateTool.Now;
            GamePref.sInstance.Q = 0;
            GamePref.sInstance.W = 0;//由于是强制离开的 在点击屏幕之前离开的记录会存进去 再进入时又会触发一次 变成了2倍 Reset to 0
            // Restarts the countdown at 24*60*60 = 86400, a full day counted in seconds.
            XMainBth.DayTime = 24 * 60 * 60;
            // The saved OneTime string becomes the start of the next income period.
            GamePref.sInstance.OneTime = T1.ToString();//保存本次时间
            //升级减少金币
            GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) - (int)GameUpdateCenter.DayMoney日常收益升级费用(GamePref.sInstance.MoneyDayNeedMoney, GamePref.sInstance.MoneyDaylyRan, GamePref.sInstance.MoneyDaylyte)).ToString();
            //赋值成本
            GamePref.sInstance.MoneyDayNeedMoney = (int)GameUpdateCenter.DayMoney日常收益升级费用(GamePref.sInstance.MoneyDayNeedMoney, GamePref.sInstance.MoneyDaylyRan, GamePref.sInstance.MoneyDaylyte);
            //随机值
            daile日常收益随机值();
            //等级
            GamePref.sInstance.MoneyDailyLevel++;
            // Called after the increment so the boost reflects the new daily level.
            sp.MoneyDayte日常收益暴涨数();
            btnIsOn();
            xmain.nature玩家主属性数据();
            xmain.money金币();
            
        }
        else
        {
            // Same split as the coin value handler: still below the cap means too little balance,
            // otherwise the maximum level is reached.
            if (GamePref.sInstance.MoneyDailyLevel < (GameUpdateCenter.GetMaxDailyBonus日常收益最大级别() - 1))
            {
                DDLog.Log("升级失败，金币不够");
            }
            else
            {
                DDLog.Log("最高级了");
            }
        }
    }
    /// <summary>
    /// Uses the same bands as the coin value roll, keyed on level + 1. For example, old level 29
    /// gives 30, which rolls 300 to 999, and old level 30 gives 31, which rolls 1000 to 1999.
    /// </summary>
    private void daile日常收益随机值()
    {
        if ((GamePref.sInstance.MoneyDailyLevel + 1) <= 10)
        {
            GamePref.sInstance.MoneyDaylyRan = UnityEngine.Random.Range(200, 300);
        }
        else if ((GamePref.sInstance.MoneyDailyLevel + 1) <= 30)
        {
            GamePref.sInstance.MoneyDaylyRan = UnityEngine.Random.Range(300, 1000);
        }
        else if ((GamePref.sInstance.MoneyDailyLevel + 1) <= 40)
        {
            GamePref.sInstance.MoneyDaylyRan = UnityEngine.Random.Range(1000, 2000);
        }
        else if ((GamePref.sInstance.MoneyDailyLevel + 1) <= 50)
        {
            GamePref.sInstance.MoneyDaylyRan = UnityEngine.Random.Range(2000, 5000);
        }
        else if ((GamePref.sInstance.MoneyDailyLevel + 1) <= 60)
        {
            GamePref.sInstance.MoneyDaylyRan = UnityEngine.Random.Range(5000, 10000);
        }
        else if ((GamePref.sInstance.MoneyDailyLevel + 1) <= 70)
        {
            GamePref.sInstance.MoneyDaylyRan = UnityEngine.Random.Range(10000, 12000);
        }
        else if ((GamePref.sInstance.MoneyDailyLevel + 1) <= 80)
        {
            GamePref.sInstance.MoneyDaylyRan = UnityEngine.Random.Range(12000, 15000);
        }
        else if ((GamePref.sInstance.MoneyDailyLevel + 1) <= 90)
        {
            GamePref.sInstance.MoneyDaylyRan = UnityEngine.Random.Range(15000, 20000);
        }
        else if ((GamePref.sInstance.MoneyDailyLevel + 1) <= 110)
        {
            GamePref.sInstance.MoneyDaylyRan = UnityEngine.Random.Range(20000, 30000);
        }
        else if ((GamePref.sInstance.MoneyDailyLevel + 1) > 110)
        {
            GamePref.sInstance.MoneyDaylyRan = UnityEngine.Random.Range(20000, 30000);
        }
    }
    #endregion

    #region BtlSpeed主武器攻速升级按钮
    /// <summary>
    /// Upgrades fire rate with the same cost, deduct, reroll and increment order as the other
    /// handlers. It also eases Punishment and clears Xmain.NotLevel. This is the only upgrade that
    /// completes the level-up guide.
    /// </summary>
    public void BtlSpeed主武器攻速升级按钮()
    {
        btn[0].AddComponent<BtnDown>();
        //刷新成本
        //武器射速等级GamePref.sInstance.ZWeaponSpeedLevel
        //升级随机值GamePref.sInstance.ZWeaponSpeedRan
        //升级倍数GamePref.sInstance.ZWeaponSpeedmultiple
        //需要减少的金币GamePref.sInstance.ZWeaponSpeedte
        //记录升级成本GamePref.sInstance.ZWeaponSpeedNeedmoney
        if (GameUpdateCenter.BtlFactoryRate射速金币升级费用(GamePref.sInstance.ZWeaponSpeedNeedmoney, GamePref.sInstance.ZWeaponSpeedRan, GamePref.sInstance.ZWeaponSpeedte) < long.Parse(GamePref.sInstance.ZuanShiMoney) && GamePref.sInstance.ZWeaponSpeedLevel < (GameUpdateCenter.GetMaxShesu射速最大级别() - 1))
        {
            if (GamePref.sInstance.IsMusicPlay)
            {
                GamePool.LevelUp升级属性音乐(this);
            }
            ZWbuyon.Play();
            // Divides Punishment by 1.1 and floors it at 1. For example, 1.5 becomes about 1.364,
            // and 1.05 becomes about 0.955, which is clamped to 1.
            GamePref.sInstance.Punishment /= 1.1f;
            if (GamePref.sInstance.Punishment < 1f)
            {
                GamePref.sInstance.Punishment = 1f;
            }
            Xmain.NotLevel = false;
            //升级减少金币
            GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) - (int)GameUpdateCenter.BtlFactoryRate射速金币升级费用(GamePref.sInstance.ZWeaponSpeedNeedmoney, GamePref.sInstance.ZWeaponSpeedRan, GamePref.sInstance.ZWeaponSpeedte)).ToString();
            //赋值更新花费
            GamePref.sInstance.ZWeaponSpeedNeedmoney = (int)GameUpdateCenter.BtlFactoryRate射速金币升级费用(GamePref.sInstance.ZWeaponSpeedNeedmoney, GamePref.sInstance.ZWeaponSpeedRan, GamePref.sInstance.ZWeaponSpeedte);
            //随机值
            BtlSpeed攻速随机值();
            // Tested before the increment on the old level + 2. An old level of 48 gives 50, so
            // the multiple rises as the level becomes 49; 58, 68 and so on trigger it again.
            // Values below 50 never do.
            if ((GamePref.sInstance.ZWeaponSpeedLevel + 2 >= 50) && (GamePref.sInstance.ZWeaponSpeedLevel + 2) % 10 == 0)//要考虑大于50的
            {
                GamePref.sInstance.ZWeaponSpeedmultiple++;//+1倍
            }
            //用来记录是几级
            GamePref.sInstance.ZWeaponSpeedLevel++;
            sp.ZWeaponSpeed攻速暴涨数();
            btnIsOn();
            xmain.nature玩家主属性数据();
            xmain.money金币();
            // The first fire-rate upgrade made during the guide moves CountIsOnLevel to 3. That
            // stops LevelUp升级指引显示2 from re-showing the guide each frame, and ep.count, the "OK"
            // bool and LevelUpHelp are reset with it.
            if (GamePref.sInstance.CountIsOnLevel == 2)
            {
                GamePref.sInstance.CountIsOnLevel = 3;
                GamePref.sInstance.IsOnLevel = false;
                ep.count = 1;
                btn[0].GetComponent<Animator>().SetBool("OK", false);
                LevelUpHelp.SetActive(false);
            }
        }
        else
        {
            // Still below the fire-rate cap means the balance was not above the cost; otherwise
            // the maximum level is reached.
            if (GamePref.sInstance.ZWeaponSpeedLevel < (GameUpdateCenter.GetMaxShesu射速最大级别() - 1))
            {
                DDLog.Log("升级失败，金币不够");
            }
            else
            {
                DDLog.Log("最高级了");
            }
        }
    }
    /// <summary>
    /// Keyed on level + 1 with an exclusive maximum. Old level 15 gives 16, which rolls 80 to 149;
    /// old level 16 gives 17, which rolls 151 to 299. Above 99, levels roll 10000 to 29999, and 90
    /// to 99 rolls 10000 to 19999.
    /// </summary>
    private void BtlSpeed攻速随机值()
    {
        if ((GamePref.sInstance.ZWeaponSpeedLevel + 1) <= 16)
        {
            GamePref.sInstance.ZWeaponSpeedRan = UnityEngine.Random.Range(80, 150);
        }
        else if ((GamePref.sInstance.ZWeaponSpeedLevel + 1) <= 39)
        {
            GamePref.sInstance.ZWeaponSpeedRan = UnityEngine.Random.Range(151, 300);
        }
        else if ((GamePref.sInstance.ZWeaponSpeedLevel + 1) <= 49)
        {
            GamePref.sInstance.ZWeaponSpeedRan = UnityEngine.Random.Range(301, 600);
        }
        else if ((GamePref.sInstance.ZWeaponSpeedLevel + 1) <= 59)
        {
            GamePref.sInstance.ZWeaponSpeedRan = UnityEngine.Random.Range(601, 2000);
        }
        else if ((GamePref.sInstance.ZWeaponSpeedLevel + 1) <= 69)
        {
            GamePref.sInstance.ZWeaponSpeedRan = UnityEngine.Random.Range(2000, 3000);
        }
        else if ((GamePref.sInstance.ZWeaponSpeedLevel + 1) <= 79)
        {
            GamePref.sInstance.ZWeaponSpeedRan = UnityEngine.Random.Range(3000, 4000);
        }
        else if ((GamePref.sInstance.ZWeaponSpeedLevel + 1) <= 89)
        {
            GamePref.sInstance.ZWeaponSpeedRan = UnityEngine.Random.Range(4000, 5000);
        }
        else if ((GamePref.sInstance.ZWeaponSpeedLevel + 1) <= 99)
        {
            GamePref.sInstance.ZWeaponSpeedRan = UnityEngine.Random.Range(10000, 20000);
        }
        else if ((GamePref.sInstance.ZWeaponSpeedLevel + 1) <= 110)
        {
            GamePref.sInstance.ZWeaponSpeedRan = UnityEngine.Random.Range(10000, 30000);
        }
        else if ((GamePref.sInstance.ZWeaponSpeedLevel + 1) > 110)
        {
            GamePref.sInstance.ZWeaponSpeedRan = UnityEngine.Random.Range(10000, 30000);
        }
    }
    #endregion

    #region BtlHurt主武器火力升级按钮
    /// <summary>
    /// Upgrades main weapon damage. Besides the usual cost step, it stores the current firepower
    /// before the level changes and rerolls two random values. After the increment it saves the
    /// damage for the new level and reads it back into the Hurt伤害 table. It is the only handler
    /// that sets Xmain.isOnBtn.
    /// </summary>
    public void BtlHurt主武器火力升级按钮()
    {
        btn[1].AddComponent<BtnDown>();
        //记录升级级别GamePref.sInstance.ZWeaponHurtLevel
        //记录主武器火力GamePref.sInstance.ZWeaponHurt
        //记录主武器火力倍数GamePref.sInstance.ZWeaponHurtmultiple
        //记录升级成本GamePref.sInstance.ZWeaponHurtNeedmoney
        //记录主武器火力随机值GamePref.sInstance.ZWeaponHurtRan
        //记录主武器伤害随机值GamePref.sInstance.ZWeaponRan
        //需要减少的金币GamePref.sInstance.ZWeaponHurtte
        if (GameUpdateCenter.GetFireUpdateCoins火力升级费用(GamePref.sInstance.ZWeaponHurtNeedmoney, GamePref.sInstance.ZWeaponHurtRan, GamePref.sInstance.ZWeaponHurtte) < long.Parse(GamePref.sInstance.ZuanShiMoney) && GamePref.sInstance.ZWeaponHurtLevel < (GameUpdateCenter.GetMaxFireLevel火力最大级别() - 1))
        {
            if (GamePref.sInstance.IsMusicPlay)
            {
                GamePool.LevelUp升级属性音乐(this);
            }
            ZWbuyon.Play();
            Xmain.isOnBtn = true;
            // Same Punishment easing as the fire-rate upgrade: divided by 1.1, then kept at 1 or
            // above.
            GamePref.sInstance.Punishment /= 1.1f;
            if (GamePref.sInstance.Punishment < 1f)
            {
                GamePref.sInstance.Punishment = 1f;
            }
            Xmain.NotLevel = false;
            //升级减少金币
            GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) - (int)GameUpdateCenter.GetFireUpdateCoins火力升级费用(GamePref.sInstance.ZWeaponHurtNeedmoney, GamePref.sInstance.ZWeaponHurtRan, GamePref.sInstance.ZWeaponHurtte)).ToString();
            //更新值
            GamePref.sInstance.ZWeaponHurt = (int)GameUpdateCenter.GetFire火力();
            //赋值更新花费
            GamePref.sInstance.ZWeaponHurtNeedmoney = (int)GameUpdateCenter.GetFireUpdateCoins火力升级费用(GamePref.sInstance.ZWeaponHurtNeedmoney, GamePref.sInstance.ZWeaponHurtRan, GamePref.sInstance.ZWeaponHurtte);
            //记录武器伤害值随机值
            BtlHurt火力伤害随机值();
            // Both rolls run before the increment, so the damage roll is keyed on the old level
            // and this one on old level + 1.
            BtlHurt火力随机值();
            // Unlike fire rate, the test is strictly greater than 50. An old level of 48 (giving
            // 50) does not raise the multiple; 58 (giving 60) is the first that does.
            if ((GamePref.sInstance.ZWeaponHurtLevel + 2 > 50) && (GamePref.sInstance.ZWeaponHurtLevel + 2) % 10 == 0)//要考虑大于50的
            {
                GamePref.sInstance.ZWeaponHurtmultiple++;//+1倍
            }
            //用来记录是几级
            GamePref.sInstance.ZWeaponHurtLevel++;
            // Runs after the increment, so the firepower value is saved under the new level's
            // string.
            GamePref.sInstance.SettingHurt(GamePref.sInstance.ZWeaponHurtLevel.ToString(), (int)GameUpdateCenter.GetFire火力());
            // Reads the PlayerPrefs int under "等级" plus the new level into Hurt伤害 at that index.
            // PlayerPrefs.GetInt returns 0 when the key is absent, and the level must be within
            // the array's bounds.
            GamePref.sInstance.Hurt伤害[GamePref.sInstance.ZWeaponHurtLevel] = PlayerPrefs.GetInt("等级" + GamePref.sInstance.ZWeaponHurtLevel);
            sp.ZWeaponHurt火力暴涨数();
            btnIsOn();
            xmain.nature玩家主属性数据();
            xmain.money金币();
        }
        else
        {
            if (GamePref.sInstance.ZWeaponHurtLevel < (GameUpdateCenter.GetMaxFireLevel火力最大级别() - 1))
            {
                DDLog.Log("升级失败，金币不够");
            }
            else
            {
                DDLog.Log("最高级了");
            }
        }
    }
    /// <summary>
    /// Keyed on the current level, not level + 1. Up to 38 it picks from {1, 2, 1, 3} with an index
    /// from 0 to 3, so 1 comes up half the time and 2 and 3 a quarter each. Up to 60 it rolls 4 to
    /// 9, up to 70 it rolls 11 to 19, and so on. Above 999 no branch matches, and ZWeaponRan keeps
    /// its previous value.
    /// </summary>
    private void BtlHurt火力伤害随机值()
    {
        if (GamePref.sInstance.ZWeaponHurtLevel <= 38)
        {
            int[] nums = new int[] { 1, 2, 1, 3 };
            GamePref.sInstance.ZWeaponRan = nums[UnityEngine.Random.Range(0, 4)];
        }
        else if (GamePref.sInstance.ZWeaponHurtLevel <= 60)
        {
            GamePref.sInstance.ZWeaponRan = UnityEngine.Random.Range(4, 10);
        }
        else if (GamePref.sInstance.ZWeaponHurtLevel <= 70)
        {
            GamePref.sInstance.ZWeaponRan = UnityEngine.Random.Range(11, 20);
        }
        else if (GamePref.sInstance.ZWeaponHurtLevel <= 80)
        {
            GamePref.sInstance.ZWeaponRan = UnityEngine.Random.Range(21, 30);
        }
        else if (GamePref.sInstance.ZWeaponHurtLevel <= 90)
        {
            GamePref.sInstance.ZWeaponRan = UnityEngine.Random.Range(31, 40);
        }
        else if (GamePref.sInstance.ZWeaponHurtLevel <= 100)
        {
            GamePref.sInstance.ZWeaponRan = UnityEngine.Random.Range(41, 50);
        }
        else if (GamePref.sInstance.ZWeaponHurtLevel <= 110)
        {
            GamePref.sInstance.ZWeaponRan = UnityEngine.Random.Range(51, 60);
        }
        else if (GamePref.sInstance.ZWeaponHurtLevel <= 120)
        {
            GamePref.sInstance.ZWeaponRan = UnityEngine.Random.Range(61, 70);
        }
        else if (GamePref.sInstance.ZWeaponHurtLevel <= 130)
        {
            GamePref.sInstance.ZWeaponRan = UnityEngine.Random.Range(71, 80);
        }
        else if (GamePref.sInstance.ZWeaponHurtLevel <= 149)
        {
            GamePref.sInstance.ZWeaponRan = UnityEngine.Random.Range(100, 999);
        }
        else if (GamePref.sInstance.ZWeaponHurtLevel <= 193)
        {
            GamePref.sInstance.ZWeaponRan = UnityEngine.Random.Range(1000, 9999);
        }
        else if (GamePref.sInstance.ZWeaponHurtLevel <= 999)
        {
            GamePref.sInstance.ZWeaponRan = UnityEngine.Random.Range(10000, 99999);
        }

    }
    /// <summary>
    /// Keyed on level + 1; every level above 79 shares 10000..19999.
    /// </summary>
    private void BtlHurt火力随机值()
    {
        // For example, old level 28 gives 29, which rolls 200 to 299, and old level 29 gives 30,
        // which rolls 301 to 998.
        if ((GamePref.sInstance.ZWeaponHurtLevel + 1) <= 29)
        {
            GamePref.sInstance.ZWeaponHurtRan = UnityEngine.Random.Range(200, 300);
        }
        else if ((GamePref.sInstance.ZWeaponHurtLevel + 1) <= 39)
        {
            GamePref.sInstance.ZWeaponHurtRan = UnityEngine.Random.Range(301, 999);
        }
        else if ((GamePref.sInstance.ZWeaponHurtLevel + 1) <= 49)
        {
            GamePref.sInstance.ZWeaponHurtRan = UnityEngine.Random.Range(1000, 2000);
        }
        else if ((GamePref.sInstance.ZWeaponHurtLevel + 1) <= 59)
        {
            GamePref.sInstance.ZWeaponHurtRan = UnityEngine.Random.Range(2000, 5000);
        }
        else if ((GamePref.sInstance.ZWeaponHurtLevel + 1) <= 69)
        {
            GamePref.sInstance.ZWeaponHurtRan = UnityEngine.Random.Range(5000, 9999);
        }
        else if ((GamePref.sInstance.ZWeaponHurtLevel + 1) <= 79)
        {
            GamePref.sInstance.ZWeaponHurtRan = UnityEngine.Random.Range(10000, 20000);
        }
        else if ((GamePref.sInstance.ZWeaponHurtLevel + 1) > 79)
        {
            GamePref.sInstance.ZWeaponHurtRan = UnityEngine.Random.Range(10000, 20000);
        }
    }
    #endregion

    #region PlayerHp玩家生命升级按钮
    /// <summary>
    /// HP may rise only while its level is strictly below both weapon levels and below 199. If it
    /// equals either weapon level, the warning image is shown instead. If it is above one weapon
    /// level without equaling the other, neither branch runs and nothing is logged. Unlike the
    /// other stats, the cost is not cast to int.
    /// </summary>
    public void PlayerHp玩家生命升级按钮()
    {
        btn[2].AddComponent<BtnDown>();
        //记录升级级别GamePref.sInstance.PlayerHpLevel
        //记录玩家生命值随机值GamePref.sInstance.PlayerHpRan
        //记录玩家生命值倍数GamePref.sInstance.PlayerHpmultiple
        //需要减少的金币GamePref.sInstance.PlayerHptes
        //记录升级成本GamePref.sInstance.PlayerHpNeddmoneys
        if (GamePref.sInstance.PlayerHpLevel < GamePref.sInstance.ZWeaponHurtLevel && GamePref.sInstance.PlayerHpLevel < GamePref.sInstance.ZWeaponSpeedLevel && GamePref.sInstance.PlayerHpLevel < 199)
        {
            // Strictly less than: a balance equal to the cost counts as too little.
            if (GameUpdateCenter.PlayerNeedMoney玩家hp(long.Parse(GamePref.sInstance.PlayerHpNeddmoneys), GamePref.sInstance.PlayerHpRan, long.Parse(GamePref.sInstance.PlayerHptes)) < long.Parse(GamePref.sInstance.ZuanShiMoney))
            {
                if (GamePref.sInstance.IsMusicPlay)
                {
                    GamePool.LevelUp升级属性音乐(this);
                }
                ZWbuyon.Play();
                //升级减少金币
                GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) - GameUpdateCenter.PlayerNeedMoney玩家hp(long.Parse(GamePref.sInstance.PlayerHpNeddmoneys), GamePref.sInstance.PlayerHpRan, long.Parse(GamePref.sInstance.PlayerHptes))).ToString();
                //赋值更新花费
                GamePref.sInstance.PlayerHpNeddmoneys = GameUpdateCenter.PlayerNeedMoney玩家hp(long.Parse(GamePref.sInstance.PlayerHpNeddmoneys), GamePref.sInstance.PlayerHpRan, long.Parse(GamePref.sInstance.PlayerHptes)).ToString();
                // Rolled before the increment, so the band is chosen by the old HP level.
                HP生命随机值();

                // Checked on the old level + 1. An old level of 9 raises the multiple as the level
                // becomes 10, and so do 19, 29 and so on.
                if ((GamePref.sInstance.PlayerHpLevel + 1) % 10 == 0)
                {
                    GamePref.sInstance.PlayerHpmultiple++;//+1倍
                }
                //用来记录是几级
                GamePref.sInstance.PlayerHpLevel++;

                sp.PlayerHp生命暴涨数();
                btnIsOn();
                xmain.nature玩家主属性数据();
                xmain.money金币();
            }
            else
            {
                Debug.Log("穷鬼没钱");
            }
        }
        else if (GamePref.sInstance.PlayerHpLevel == GamePref.sInstance.ZWeaponHurtLevel || GamePref.sInstance.PlayerHpLevel == GamePref.sInstance.ZWeaponSpeedLevel)
        {
            // Reached when HP equals a weapon level. At 199 or more the cap is the reason, so the
            // warning image is not shown.
            if (GamePref.sInstance.PlayerHpLevel >= 199)
            {
                Debug.Log("最高级");
            }
            else
            {
                Debug.Log("生命等级不能超过射速等级或者火力等级");
                // Update hides this image again once its animation has played through.
                HpNotUp_img.gameObject.SetActive(true);
            }
        }

    }
    #endregion

    /// <summary>
    /// Bands step every 10 levels of the old HP level, with an exclusive maximum. Level 10 rolls
    /// 10000 to 19999, and level 11 rolls 20000 to 29999. The handler calls this only below level
    /// 199, so one band always matches.
    /// </summary>
    private void HP生命随机值()
    {
        if (GamePref.sInstance.PlayerHpLevel <= 10)
        {
            GamePref.sInstance.PlayerHpRan = UnityEngine.Random.Range(10000, 20000);
        }
        else if (GamePref.sInstance.PlayerHpLevel <= 20)
        {
            GamePref.sInstance.PlayerHpRan = UnityEngine.Random.Range(20000, 30000);
        }
        else if (GamePref.sInstance.PlayerHpLevel <= 30)
        {
            GamePref.sInstance.PlayerHpRan = UnityEngine.Random.Range(30000, 40000);
        }
        else if (GamePref.sInstance.PlayerHpLevel <= 40)
        {
            GamePref.sInstance.PlayerHpRan = UnityEngine.Random.Range(40000, 50000);
        }
        else if (GamePref.sInstance.PlayerHpLevel <= 50)
        {
            GamePref.sInstance.PlayerHpRan = UnityEngine.Random.Range(50000, 60000);
        }
        else if (GamePref.sInstance.PlayerHpLevel <= 60)
        {
            GamePref.sInstance.PlayerHpRan = UnityEngine.Random.Range(60000, 70000);
        }
        else if (GamePref.sInstance.PlayerHpLevel <= 70)
        {
            GamePref.sInstance.PlayerHpRan = UnityEngine.Random.Range(70000, 80000);
        }
        else if (GamePref.sInstance.PlayerHpLevel <= 80)
        {
            GamePref.sInstance.PlayerHpRan = UnityEngine.Random.Range(80000, 90000);
        }
        else if (GamePref.sInstance.PlayerHpLevel <= 90)
        {
            GamePref.sInstance.PlayerHpRan = UnityEngine.Random.Range(90000, 100000);
        }
        else if (GamePref.sInstance.PlayerHpLevel <= 100)
        {
            GamePref.sInstance.PlayerHpRan = UnityEngine.Random.Range(100000, 200000);
        }
        else if (GamePref.sInstance.PlayerHpLevel <= 110)
        {
            GamePref.sInstance.PlayerHpRan = UnityEngine.Random.Range(200000, 300000);
        }
        else if (GamePref.sInstance.PlayerHpLevel <= 120)
        {
            GamePref.sInstance.PlayerHpRan = UnityEngine.Random.Range(300000, 400000);
        }
        else if (GamePref.sInstance.PlayerHpLevel <= 130)
        {
            GamePref.sInstance.PlayerHpRan = UnityEngine.Random.Range(400000, 500000);
        }
        else if (GamePref.sInstance.PlayerHpLevel <= 140)
        {
            GamePref.sInstance.PlayerHpRan = UnityEngine.Random.Range(500000, 600000);
        }
        else if (GamePref.sInstance.PlayerHpLevel <= 150)
        {
            GamePref.sInstance.PlayerHpRan = UnityEngine.Random.Range(600000, 700000);
        }
        else if (GamePref.sInstance.PlayerHpLevel <= 160)
        {
            GamePref.sInstance.PlayerHpRan = UnityEngine.Random.Range(700000, 800000);
        }
        else if (GamePref.sInstance.PlayerHpLevel <= 170)
        {
            GamePref.sInstance.PlayerHpRan = UnityEngine.Random.Range(800000, 900000);
        }
        else if (GamePref.sInstance.PlayerHpLevel <= 180)
        {
            GamePref.sInstance.PlayerHpRan = UnityEngine.Random.Range(900000, 1000000);
        }
        else if (GamePref.sInstance.PlayerHpLevel <= 190)
        {
            GamePref.sInstance.PlayerHpRan = UnityEngine.Random.Range(1000000, 2000000);
        }
        else if (GamePref.sInstance.PlayerHpLevel <= 200)
        {
            GamePref.sInstance.PlayerHpRan = UnityEngine.Random.Range(2000000, 3000000);
        }
    }

    /// <summary>
    /// BtlFrequency starts at 0.4, equal to Btl_Frequency_InitialSpeed.
    /// </summary>
    public static double Btl_Speed = 0.2,
        Btl_Frequency_Priportion = 0.005, //主炮增加的射速倍率
        Btl_Frequency_InitialSpeed = 0.4; //初始的射速
    public static double BtlFrequency = 0.4;
}
