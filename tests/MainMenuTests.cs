/*
 * Drives the main scene through the GameTest helpers (Load, Click, Find, Text, Seconds,
 * Engine.Step) and checks what the menu shows and what it writes back into the shared GamePref
 * instance. Each test seeds GamePref fields before Load so the scene reads them on start. It then
 * acts through clicks and asserts on texts, sprites, active flags and stored fields. Rewarded ads
 * are steered through DDAd.sInstance.mTestRewardFails: set it before a click to make the reward
 * fail, and clear it to let the reward pay.
 */
using System;
using System.Reflection;
using DD;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The main menu, part A: start, texts, stamina, daily income, upgrades, carousel, panels, game start.</summary>
public class MainMenuTests : GameTest
{
    /// <summary>
    /// xUnit builds a new instance for each test, so this resets language, random seed and the two
    /// GamePref fields before every test body.
    /// </summary>
    public MainMenuTests()
    {
        DDLang.SetLangType(DDLang.LangType.en);
        // A fixed seed makes every Random draw repeat from run to run, such as the firepower cost
        // roll checked below.
        UnityEngine.Random.InitState(7);
        Pref.IsOneHelp = false;
        Pref.CountIsOnLevel = 3;
    }

    /// <summary>
    /// Reads GamePref.sInstance on each access instead of holding one reference.
    /// </summary>
    static GamePref Pref { get { return GamePref.sInstance; } }

    /// <summary>
    /// Uses activeInHierarchy, so an object whose own flag is on still counts as inactive under an
    /// inactive parent.
    /// </summary>
    static bool Active(string path) { return Find(path).activeInHierarchy; }

    /// <summary>
    /// Reads Button.interactable, so the path must lead to an object carrying a Button.
    /// </summary>
    static bool Enabled(string path) { return Find(path).GetComponent<Button>().interactable; }

    /// <summary>
    /// Formats a moment the given seconds in the past with the current culture, as the time fields
    /// here are strings; Ago(601) is ten minutes and one second back.
    /// </summary>
    static string Ago(double seconds) { return DateTime.Now.AddSeconds(-seconds).ToString(); }

    [Fact]
    public void TheMenuStartsWithReliefTheLevelStripAndTheSystemLanguageAndSwitchesLanguage()
    {
        // The load moves Punishment from 3.5 to 2.5 with DeadNumber 1; the second load, with
        // DeadNumber 5, leaves it at 1.
        Pref.Punishment = 3.5f;
        Pref.DeadNumber = 1;
        Pref.CurrentLevel = 4;
        Load("main");
        Assert.Equal(2.5f, Pref.Punishment);
        // With CurrentLevel 4 the strip shows 3, 4 and 5, with boss markers on the outer two only.
        Assert.Equal(new[] { "3", "4", "5" }, new[] { Text("Canvas/Level/L0"), Text("Canvas/Level/L1"), Text("Canvas/Level/L2") });
        Assert.Equal(new[] { true, false, true }, new[] { Active("Canvas/Level/L0/Boss"), Active("Canvas/Level/L1/Boss"), Active("Canvas/Level/L2/Boss") });
        Assert.Equal("title0", Find("Canvas/_main/Title").GetComponent<Image>().sprite.name);
        Assert.Equal("Missile", Text("Canvas/FWeapon/Daodan/Name"));
        Assert.Equal("Sign", Text("Canvas/Collect/Card0/Name"));
        Assert.True(Active("Canvas/_main/gameName/Rolling/Happy"));
        Assert.False(Active("Canvas/_main/gameName/Rolling/KaiXin"));
        Assert.Equal(1f, Find("Canvas/_main/Buttons/BG_Tips/Tips_EN").GetComponent<CanvasGroup>().alpha);

        // Switching to Chinese and reloading swaps the title sprite, the rolling name, the
        // daily-income sprite and the power-up names.
        DDLang.SetLangType(DDLang.LangType.cn);
        Pref.DeadNumber = 5;
        Load("main");
        Assert.Equal(1f, Pref.Punishment);
        Assert.Equal("title1", Find("Canvas/_main/Title").GetComponent<Image>().sprite.name);
        Assert.True(Active("Canvas/_main/gameName/Helix/Da"));
        Assert.False(Active("Canvas/_main/gameName/Helix/Smash"));
        Assert.Equal("SBJBBTN1", Find("Canvas/DayMoneyThree/One").GetComponent<Image>().sprite.name);
        Assert.Equal("Daodan", Text("Canvas/FWeapon/Daodan/Name"));

        // The language button flips back to English; two frames let every text and sprite refresh.
        Click("Canvas/ENORCH");
        Engine.Step(2);
        Assert.Equal("title0", Find("Canvas/_main/Title").GetComponent<Image>().sprite.name);
        Assert.Equal("Missile", Text("Canvas/FWeapon/Daodan/Name"));
        Assert.True(Active("Canvas/_main/gameName/Rolling/Happy"));
        Assert.Equal(1f, Find("Canvas/_main/Buttons/BG_Tips/Tips_EN").GetComponent<CanvasGroup>().alpha);
    }

    /// <summary>
    /// The expected values show one decimal that is cut, not rounded: 2,560,000 shows 2.5M, and
    /// 3,000,000,001 is past the int range yet still shows 3.0G.
    /// </summary>
    [Theory]
    [InlineData("999", "999")]
    [InlineData("1234", "1.2K")]
    [InlineData("2560000", "2.5M")]
    [InlineData("3000000001", "3.0G")]
    public void TheStatsAndTheCoinBalanceShowAbbreviated(string coins, string shown)
    {
        Pref.ZuanShiMoney = coins;
        // Levels display one above the stored value: PlayerHpLevel 2 shows "(Lv 3)", and a cost of
        // 2500 shows as 2.5K.
        Pref.PlayerHpLevel = 2;
        Pref.ZWeaponSpeedNeedmoney = 2500;
        Pref.ZWeaponHurt = 1000;
        Load("main");
        Assert.Equal(shown, Text("Canvas/Coin/Num"));
        Assert.Equal("(Lv 3)", Text("Canvas/ZWeapon/Panel/Hp/Level"));
        Assert.Equal("2.5K", Text("Canvas/ZWeapon/Panel/Speed/Up/Cost"));
        Assert.Equal("(Lv 1)", Text("Canvas/Money/Daily/Level"));
        Assert.Equal("12", Text("Canvas/Money/Daily/Number"));
        Assert.Equal("1000", Text("Canvas/ZWeapon/Panel/Huoli/Number"));
    }

    [Fact]
    public void TheCoinBalanceReadsTheSameWhereTheLocaleWritesADecimalComma()
    {
        // Under de-DE the decimal separator is a comma, so the stored coin string must be read the
        // same way in both the main and ZhuanPan scenes.
        InCulture("de-DE", () =>
        {
            Pref.ZuanShiMoney = "2560000";
            Load("main");
            Assert.Equal("2.5M", Text("Canvas/Coin/Num"));
            Load("ZhuanPan");
            Assert.Equal("2.5M", Text("Canvas/zuan/ZuanShiNum"));
        });
    }

    [Fact]
    public void StaminaComesBackOnePerFiveMinutesWithItsCountdownAndTwentyForAnAd()
    {
        // 601 seconds hold two whole five-minute steps (80 becomes 82), with 1 second left over,
        // so the countdown reads 04:58 or 04:59.
        Pref.Spirit = 80;
        Pref.ThreeTime = Pref.FourTime = Ago(601);
        Load("main");
        Assert.Equal(82, Pref.Spirit);
        Assert.Equal("82", Text("Canvas/Spirit/Num"));
        Assert.Matches("^04:5[89]$", Text("Canvas/Spirit/Time"));

        // A failed reward leaves 82. A paid one stops at 85 rather than 102, and at 85 both the
        // countdown and the add button are hidden.
        DDAd.sInstance.mTestRewardFails = true;
        Click("Canvas/Spirit/Add");
        Engine.Step(1);
        Assert.Equal(82, Pref.Spirit);
        DDAd.sInstance.mTestRewardFails = false;
        Click("Canvas/Spirit/Add");
        Engine.Step(1);
        Assert.Equal(85, Pref.Spirit);
        Assert.False(Active("Canvas/Spirit/Time"));
        Assert.False(Active("Canvas/Spirit/Add"));
    }

    [Fact]
    public void DailyIncomeAccruesAndIsCollectedOnceOrThreeTimesWithTheCoinBurst()
    {
        // One hour accrues 432 coins, that is 0.12 a second. The clock shows what is left of a
        // 24-hour window, about 23:00:00.
        Pref.OneTime = Ago(3600);
        Load("main");
        Assert.Equal("432", Text("Canvas/DayMoney/Num"));
        Assert.Matches("^(22:59:5\\d|23:00:00)$", Text("Canvas/DayMoney/Time"));
        Click("Canvas/DayMoney/Collect");
        Assert.True(Active("Canvas/DayMoneyThree"));
        // Paying once closes the choice panel and disables Collect. The JinBi burst exists 0.2 s
        // later and is gone 2 s after that.
        Click("Canvas/DayMoneyThree/One");
        Assert.Equal("432", Pref.ZuanShiMoney);
        Assert.False(Active("Canvas/DayMoneyThree"));
        Seconds(0.2f);
        Assert.NotNull(GameObject.Find("JinBi"));
        Assert.False(Enabled("Canvas/DayMoney/Collect"));
        Seconds(2f);
        Assert.Null(GameObject.Find("JinBi"));

        // Resetting the timestamp and letting a frame pass makes the menu recompute the sum before
        // Collect. Three times 432 is 1296, bringing 432 up to 1728.
        Pref.OneTime = Ago(3600);
        Seconds(0.1f);
        Click("Canvas/DayMoney/Collect");
        DDAd.sInstance.mTestRewardFails = true;
        Click("Canvas/DayMoneyThree/Three");
        Assert.Equal("432", Pref.ZuanShiMoney);
        DDAd.sInstance.mTestRewardFails = false;
        Click("Canvas/DayMoneyThree/Three");
        Assert.Equal("1728", Pref.ZuanShiMoney);

        // After 100 seconds the 12 coins are paid directly, with no choice panel: 1728 becomes
        // 1740.
        Pref.OneTime = Ago(100);
        Seconds(0.1f);
        Click("Canvas/DayMoney/Collect");
        Assert.False(Active("Canvas/DayMoneyThree"));
        Assert.Equal("1740", Pref.ZuanShiMoney);

        // income past the int range is paid in full, at once, once and three times
        foreach (string button in new[] { null, "One", "Three" })
        {
            // Setting 日常收益[1] to 3e10 pushes Pref.Daymoney past the int range. The due sum is read
            // after a frame and must arrive whole in the long-parsed balance, either directly or
            // through One or Three.
            long coins = long.Parse(Pref.ZuanShiMoney);
            Pref.日常收益[1] = 3e10;
            Pref.OneTime = Ago(button == null ? 100 : 3600);
            Seconds(0.1f);
            long due = (long)Pref.Daymoney;
            Click("Canvas/DayMoney/Collect");
            if (button != null) Click("Canvas/DayMoneyThree/" + button);
            Assert.Equal(coins + (button == "Three" ? 3 : 1) * due, long.Parse(Pref.ZuanShiMoney));
        }
    }

    [Fact]
    public void TheDailyIncomeUpgradeRestartsTheClockAndPaidSumsStayPaidAfterARestart()
    {
        // 90000 seconds is over a day. The upgrade sets MoneyDailyLevel to 1 and restarts the
        // clock at 24:00:00 while keeping the accrued sum. Ten more minutes raise it to 10512.
        Pref.ZuanShiMoney = "100000";
        Pref.OneTime = Ago(90000);
        Load("main");
        Click("Canvas/Bottom/Money");
        Click("Canvas/Money/Daily/Up");
        Seconds(0.1f);
        Assert.Equal(1, Pref.MoneyDailyLevel);
        Assert.Matches("^(23:59:5\\d|24:00:00)$", Text("Canvas/DayMoney/Time"));
        Assert.Equal("10.4K", Text("Canvas/DayMoney/Num"));
        Pref.OneTime = Ago(600);
        Seconds(0.1f);
        Assert.Equal("10.5K", Text("Canvas/DayMoney/Num"));
        long coins = long.Parse(Pref.ZuanShiMoney);
        Click("Canvas/DayMoney/Collect");
        Click("Canvas/DayMoneyThree/One");
        Assert.Equal(coins + 10512, long.Parse(Pref.ZuanShiMoney));

        // Clears GamePref's private static _pref through reflection and reloads; the income must
        // still read 0, so the collection was not lost with that object.
        typeof(GamePref).GetField("_pref", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        Load("main");
        Assert.Equal("0", Text("Canvas/DayMoney/Num"));
    }

    [Fact]
    public void TheFiveUpgradesChargeRaiseTheLevelPayMilestonesAndHpWaitsForTheWeapons()
    {
        // At 100 coins the speed upgrade is affordable and firepower is not.
        Pref.ZuanShiMoney = "100";
        Load("main");
        Assert.True(Enabled("Canvas/ZWeapon/Panel/Speed/Up"));
        Assert.False(Enabled("Canvas/ZWeapon/Panel/Huoli/Up"));

        Pref.ZuanShiMoney = "100000";
        // With speed at 14 and firepower at 0, Hp up is refused: PlayerHpLevel stays 0 and HpNotUp
        // shows for about a second. After both weapons rise, the same click succeeds.
        Pref.ZWeaponSpeedLevel = 14;
        Load("main");
        Click("Canvas/Bottom/ZWeapon");
        Engine.Step(1);
        Click("Canvas/ZWeapon/Panel/Hp/Up");
        Assert.Equal(0, Pref.PlayerHpLevel);
        Assert.True(Active("Canvas/ZWeapon/HpNotUp"));
        Seconds(1.1f);
        Assert.False(Active("Canvas/ZWeapon/HpNotUp"));

        // Speed 14 to 15 costs 78 coins (100000 becomes 99922), sets ZWeaponSpeedte to 1600,
        // labels "(Lv 16)" and prices the next step at 1.8K.
        Click("Canvas/ZWeapon/Panel/Speed/Up");
        Assert.Equal(15, Pref.ZWeaponSpeedLevel);
        Assert.Equal(1600, Pref.ZWeaponSpeedte);
        Assert.Equal("99922", Pref.ZuanShiMoney);
        Assert.Equal("(Lv 16)", Text("Canvas/ZWeapon/Panel/Speed/Level"));
        Assert.Equal("1.8K", Text("Canvas/ZWeapon/Panel/Speed/Up/Cost"));
        Click("Canvas/ZWeapon/Panel/Huoli/Up");
        Click("Canvas/ZWeapon/Panel/Hp/Up");
        Click("Canvas/Bottom/Money");
        Click("Canvas/Money/Profit/Up");
        Click("Canvas/Money/Daily/Up");
        Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { Pref.ZWeaponHurtLevel, Pref.PlayerHpLevel, Pref.MoneyProfitLevel, Pref.MoneyDailyLevel });

        // the second hp milestone doubles the first one's surge
        Pref.PlayerHpLevel = 18;
        Pref.PlayerHpmultiple = 2;
        Pref.PlayerHptes = "20000";
        // Both weapons at 20 keep the hp upgrade from being refused.
        Pref.ZWeaponHurtLevel = Pref.ZWeaponSpeedLevel = 20;
        Load("main");
        Click("Canvas/Bottom/ZWeapon");
        Click("Canvas/ZWeapon/Panel/Hp/Up");
        Assert.Equal("40000", Pref.PlayerHptes);
    }

    [Fact]
    public void FirepowerRollsItsCostStepAtEveryLevelAndTheTopLevelIsReportedAsSuch()
    {
        Pref.ZuanShiMoney = "100000000";
        // The step stored in ZWeaponHurtRan is rolled anew on the upgrade from 80 to 81, landing
        // between 10000 and 19999.
        Pref.ZWeaponHurtLevel = 80;
        Pref.ZWeaponHurtRan = 5;
        Load("main");
        Click("Canvas/Bottom/ZWeapon");
        Click("Canvas/ZWeapon/Panel/Huoli/Up");
        Assert.Equal(81, Pref.ZWeaponHurtLevel);
        Assert.InRange(Pref.ZWeaponHurtRan, 10000, 19999);

        // Each level is set one below where the top-level mark is expected. Log captures the
        // output of the four clicks: no shortage message, exactly four marks, and no HpNotUp.
        Pref.ZWeaponHurtLevel = Pref.PlayerHpLevel = 199;
        Pref.ZWeaponSpeedLevel = 399;
        Pref.MoneyProfitLevel = 999;
        Load("main");
        string log = Log(() =>
        {
            Click("Canvas/Bottom/ZWeapon");
            foreach (string up in new[] { "Speed", "Huoli", "Hp" })
                Click("Canvas/ZWeapon/Panel/" + up + "/Up");
            Click("Canvas/Bottom/Money");
            Click("Canvas/Money/Profit/Up");
        });
        Assert.DoesNotContain("金币不够", log);
        // Splitting on the marker yields one piece more than it has occurrences.
        Assert.Equal(4, log.Split("最高级").Length - 1);
        Assert.False(Active("Canvas/ZWeapon/HpNotUp"));
    }

    [Fact]
    public void TheSevenPowerUpsUpgradeUntilTheirCap()
    {
        // the tip shows at the cheapest power-up's exact price
        Pref.ZuanShiMoney = "8700";
        // 8700 coins are exactly enough to show the power-up tab tip.
        Load("main");
        Assert.True(Active("Canvas/Bottom/FWeapon/Tip"));
        Pref.ZuanShiMoney = "100000";
        Load("main");
        Click("Canvas/Bottom/FWeapon");
        // One level of each of the seven costs 67400 in all (100000 becomes 32600). Huifu's bar
        // fills a quarter per level, and Wudi's next level costs 30.0K.
        foreach (string b in new[] { "Daodan", "Huifu", "Wudi", "Jipao", "Citie", "Huoli", "Gongsu" })
            Click("Canvas/FWeapon/" + b + "/Up");
        Assert.Equal(new[] { 1, 1, 1, 1, 1, 1, 1 }, new[] { Pref.missLevel, Pref.hpLevelQ, Pref.wudiLevel, Pref.jipaoSpeedLevel, Pref.citieLevel, Pref.huoliLevel, Pref.gongsuLevel });
        Assert.Equal("32600", Pref.ZuanShiMoney);
        Assert.Equal(0.25f, Find("Canvas/FWeapon/Huifu/Level").GetComponent<Image>().fillAmount);
        Assert.Equal("30.0K", Text("Canvas/FWeapon/Wudi/Cost"));
        Click("Canvas/Bottom/FWeapon");

        // With wudiLevel 3 the cost reads Max and the click leaves the level at 3; Citie's button
        // is not interactable at this balance.
        Pref.wudiLevel = 3;
        Pref.ZuanShiMoney = "29999";
        Load("main");
        Click("Canvas/Bottom/FWeapon");
        Engine.Step(1);
        Assert.Equal("Max", Text("Canvas/FWeapon/Wudi/Cost"));
        Click("Canvas/FWeapon/Wudi/Up");
        Assert.Equal(3, Pref.wudiLevel);
        Assert.False(Enabled("Canvas/FWeapon/Citie/Up"));
    }

    [Fact]
    public void TheCarouselHintsPricesBuysAndSelectsTheVehicle()
    {
        // The next car's hint appears only once the balance reaches 6000. Browsing to it hides the
        // upgrade panel and shows its 6K price but keeps Player_0 selected.
        Pref.ZuanShiMoney = "5000";
        Load("main");
        Click("Canvas/Bottom/ZWeapon");
        Engine.Step(1);
        Assert.False(Active("Canvas/ZWeapon/Right/Tip"));
        Pref.ZuanShiMoney = "6000";
        Engine.Step(1);
        Assert.True(Active("Canvas/ZWeapon/Right/Tip"));
        Assert.False(Active("Canvas/ZWeapon/Left/Tip"));
        Assert.True(Active("Canvas/ZWeapon/Panel"));
        Click("Canvas/ZWeapon/Right");
        Engine.Step(1);
        Assert.False(Active("Canvas/ZWeapon/Right/Tip"));
        Assert.Equal("6K", Text("Canvas/ZWeapon/Buy/Price"));
        Assert.False(Active("Canvas/ZWeapon/Panel"));
        Assert.Equal("Player_0", Pref.ChooseName_Player);

        // Buying spends the whole 6000, marks Player_1 owned, selects it, hides Buy and shows
        // sprite car1.
        Click("Canvas/ZWeapon/Buy");
        Engine.Step(1);
        Assert.True(Pref.Player_Dic["Player_1"]);
        Assert.Equal("0", Pref.ZuanShiMoney);
        Assert.Equal("Player_1", Pref.ChooseName_Player);
        Assert.False(Active("Canvas/ZWeapon/Buy"));
        Assert.Equal("car1", Find("Canvas/ZWeapon/Car").GetComponent<Image>().sprite.name);

        // With no coins, Buy leaves Player_3 unowned. Two Left clicks return to the owned
        // Player_0, which becomes selected.
        Click("Canvas/ZWeapon/Right");
        Engine.Step(1);
        Click("Canvas/ZWeapon/Buy");
        Assert.False(Pref.Player_Dic["Player_3"]);
        Click("Canvas/ZWeapon/Left");
        Click("Canvas/ZWeapon/Left");
        Engine.Step(1);
        Assert.Equal("Player_0", Pref.ChooseName_Player);

        // a car the carousel lacks opens it on its first page
        Pref.ChooseName_Player = "Player_9";
        // The first click closes the open panel and the second reopens it, so the unknown Player_9
        // is reset to Player_0.
        Click("Canvas/Bottom/ZWeapon");
        Click("Canvas/Bottom/ZWeapon");
        Engine.Step(1);
        Assert.Equal("Player_0", Pref.ChooseName_Player);
    }

    [Fact]
    public void OnePanelIsOpenAtATimeAndATapOutsideClosesItBeforeStarting()
    {
        Pref.ZuanShiMoney = "100000";
        Load("main");
        // With a panel open, Start only closes it and the scene stays main.
        Seconds(1f);
        Click("Canvas/Bottom/FWeapon");
        Click("Canvas/Start");
        Engine.Step(2);
        Assert.False(Active("Canvas/FWeapon"));
        Assert.Equal("main", ActiveScene);

        string[] panels = { "Canvas/ZWeapon", "Canvas/FWeapon", "Canvas/Money", "Canvas/contract", "Canvas/Collect" };
        string[] buttons = { "Canvas/Bottom/ZWeapon", "Canvas/Bottom/FWeapon", "Canvas/Bottom/Money", "Canvas/_main/Buttons/Setting", "Canvas/Bottom/Collect" };
        Assert.True(Active("Canvas/Bottom/ZWeapon/Tip"));
        // Repeats of 2 and 4 check that opening another panel closes the current one; after each
        // click only the matching panel is active.
        foreach (int i in new[] { 0, 1, 2, 3, 4, 2, 4 })
        {
            Click(buttons[i]);
            Assert.Equal(Array.ConvertAll(panels, p => p == panels[i]), Array.ConvertAll(panels, Active));
        }
        Assert.False(Active("Canvas/Bottom/ZWeapon/Tip"));
        // Clicking the open panel's button again closes it, and Start with nothing open loads
        // XGame3D two frames later.
        Click("Canvas/Bottom/Collect");
        Assert.False(Active("Canvas/Collect"));
        Click("Canvas/Start");
        Engine.Step(2);
        Assert.Equal("XGame3D", ActiveScene);
    }

    [Fact]
    public void StartingAGameCostsFiveStaminaAndTooLittleOpensTheNotice()
    {
        // A Start click 0.5 s after load does not show the notice; after 0.6 s more it reads "(3 /
        // 5)" and opens on Start. The ad adds 20, giving 23.
        Pref.Spirit = 3;
        Load("main");
        Seconds(0.5f);
        Click("Canvas/Start");
        Assert.False(Active("Canvas/notspirit"));
        Seconds(0.6f);
        Assert.Equal("(3 / 5)", Text("Canvas/notspirit/Num"));
        Click("Canvas/Start");
        Assert.True(Active("Canvas/notspirit"));
        Click("Canvas/notspirit/Ad");
        Assert.False(Active("Canvas/notspirit"));
        Assert.Equal(23, Pref.Spirit);
        // The first Start after the notice closes leaves the scene main. The next one takes five
        // stamina (23 becomes 18) and loads the run.
        Click("Canvas/Start");
        Engine.Step(2);
        Assert.Equal("main", ActiveScene);
        Click("Canvas/Start");
        Assert.Equal(18, Pref.Spirit);
        Engine.Step(2);
        Assert.Equal("XGame3D", ActiveScene);
    }
}
