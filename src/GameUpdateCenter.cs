using System;

/// <summary>
/// The upgrade tables. A stat grows by level from the tuning values kept in GamePref: its fixed
/// part g plus its variable part b per level (the pairs the developer panel VIP_Management edits).
/// Firepower and the costs of the main upgrades build on what was stored: each purchase stores the
/// price it paid as the new need and rolls the next step ran, and from a milestone on special's
/// surge te is added to every step, so a price is need + ran + te. The power-ups have a few levels
/// each; their price is 0 at the cap, which Xmain reads as nothing left to buy.
/// </summary>
public static class GameUpdateCenter
{
    // Main gun shots per second. At 10 (level 0) PlayerController3D fires one bullet per 0.1 s tick;
    // every level above adds a share of an extra bullet.
    public static double Getfrequency主武器频率(int level) => GamePref.sInstance.btlspeedg + GamePref.sInstance.btlspeedb * level;

    public static double GetShesu射速(int level) => Getfrequency主武器频率(level);

    // One bullet's damage: the firepower PlayInformation stored at the last upgrade (ZWeaponHurt)
    // plus the step rolled for the current level, 1 at the start.
    public static double GetFire火力() => GamePref.sInstance.ZWeaponHurt + GamePref.sInstance.ZWeaponRan;

    // Counted from the shown level (Lv level + 1), as the fixed part is 0.
    public static double PlayerHp玩家Hp(int level) => GamePref.sInstance.playhpg + GamePref.sInstance.playhpb * (level + 1);

    public static double GetJinbi金币价值(int level) => GamePref.sInstance.moneyg + GamePref.sInstance.moneyb * level;

    public static double GetDailyBonus日常收益基础回报(int level) => GamePref.sInstance.daymoneyg + GamePref.sInstance.daymoneyb * level;

    // Power-ups: seconds of invincibility and of magnet, 3 like the other timed ones, one more per level.
    public static float Playerwudi无敌时间(int level) => 3 + level;

    public static float Playercitie磁铁道具时间(int level) => 3 + level;

    public static double Playermiss导弹道具伤害(int level) => 10 * (level + 1) * (level + 1);

    public static double Playerjipao机炮道具伤害(int level) => (level + 1) * (level + 1);

    // Cannon pairs per second.
    public static double Playerjipao机炮道具攻速(int level) => 4 + level;

    public static double BtlFactoryRate射速金币升级费用(int need, int ran, int te) => (double)need + ran + te;

    public static double GetFireUpdateCoins火力升级费用(int need, int ran, int te) => (double)need + ran + te;

    public static double ProfitMoney金币价值升级费用(int need, int ran, int te) => (double)need + ran + te;

    public static double DayMoney日常收益升级费用(int need, int ran, int te) => (double)need + ran + te;

    public static double PlayermissNeedMoney导弹升级费用(int need, int ran, int te) => (double)need + ran + te;

    public static double PlayerjipaoNeedMoney(int need, int ran, int te) => (double)need + ran + te;

    // Stored back as a string and parsed as a long, so it stays whole.
    public static long PlayerNeedMoney玩家hp(long need, int ran, long te) => need + ran + te;

    public static double PlayerhpNeedMoney恢复升级费用(int level) => Capped(level, 4);

    public static double Playerwudi无敌升级费用(int level) => Capped(level, 3);

    public static double PlayercitieNeedMoney磁铁升级费用(int level) => Capped(level, 3);

    public static double PlayerattackNeedMoney火力升级费用(int level) => Capped(level, 3);

    public static double PlayerattackspeedNeedMoney攻速升级费用(int level) => Capped(level, 3);

    // 10000, 30000, 90000, ... below the cap.
    static double Capped(int level, int cap) => level < cap ? 10000 * Math.Pow(3, level) : 0;

    // The upgrade buttons stop at max - 1. Firepower keeps 200 levels (GamePref's 等级0..199), the
    // fire rate has tiers up to 300 and beyond (PlayerController3D), daily income banks 0..999.
    public static int GetMaxShesu射速最大级别() => 400;

    public static int GetMaxFireLevel火力最大级别() => 200;

    public static int GetMaxJinbi金币价值最大级别() => 1000;

    public static int GetMaxDailyBonus日常收益最大级别() => 1000;
}
