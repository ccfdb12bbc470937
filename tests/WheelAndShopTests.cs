/*
 * Drives the spin-wheel scene and the car-shop scene by loading them, clicking UI paths and
 * stepping time, then checks what lands in the shared GamePref instance. Each test sets its
 * preferences before calling Load, so the scene starts from those values. The wheel tests read the
 * static ZhuanPanRotate.multiplier to know the result and toggle DDAd.sInstance.mTestRewardFails
 * to decide the rewarded ad's outcome. The shop tests check which marker images are active, or
 * green, under the shop content path.
 */
using System;
using DD;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WheelAndShopTests : GameTest
{
    /// <summary>
    /// The trailing slash lets paths be appended directly; the last test trims it to reach the
    /// content object itself.
    /// </summary>
    const string Shop = "Canvas/Scroll View/Viewport/Content/";

    /// <summary>
    /// xUnit builds a new instance per test, so each test starts in English and with Unity's random
    /// sequence reseeded to 5, which makes the wheel stop and the random car picks repeat from run
    /// to run.
    /// </summary>
    public WheelAndShopTests()
    {
        DDLang.SetLangType(DDLang.LangType.en);
        UnityEngine.Random.InitState(5);
    }

    static GamePref Pref { get { return GamePref.sInstance; } }

    /// <summary>Runs until the spinning wheel has stopped on its multiplier.</summary>
    static void UntilStopped()
    {
        // A multiplier of 0 means the wheel is still turning. The 500-step bound keeps a stuck
        // wheel from hanging the test, and the range check that follows then fails instead.
        for (int i = 0; i < 500 && ZhuanPanRotate.multiplier == 0; i++) Engine.Step(1);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void TheSpinStopsOnAMultiplierPaysItInCoinsAndOpensMain(bool won)
    {
        // Council is the coin unit per multiplier step: with n = 5 the expected balance is 100 + 5
        // * 20 = "200".
        Pref.Council = 20;
        Pref.ZuanShiMoney = "100";
        Pref.CurrentLevel = 3;
        Pref.DeadNumber = 1;
        // A win should move the level from 3 to 4 and reset DeadNumber to 0. A loss keeps level 3
        // and raises DeadNumber from 1 to 2.
        PlayerController3D.YesWinGame = won;
        Load("ZhuanPan");
        Click("Canvas/jiazi/Spin_Ios");
        Seconds(2f);
        // The spin button is disabled while the wheel turns, so a second spin cannot start
        // mid-spin.
        Assert.False(Find("Canvas/jiazi/Spin_Ios").GetComponent<Button>().enabled);
        Assert.NotEqual(0f, Find("Canvas/ZhuanPan").transform.eulerAngles.z);
        UntilStopped();
        int n = ZhuanPanRotate.multiplier;
        Assert.InRange(n, 3, 10);
        Seconds(0.6f);
        // Coin objects fly to the counter after the stop.
        Assert.NotEmpty(UnityEngine.Object.FindObjectsOfType<ZuanshiGo>());
        // The coin icon pops as the coins land.
        Transform z = Find("Canvas/zuan/Z").transform;
        // The largest icon scale seen over 60 steps must pass 140, and by then every coin object
        // must be gone.
        float most = Most(() => z.localScale.x, 60);
        Assert.True(most > 140, "the icon grew to " + most);
        Assert.Empty(UnityEngine.Object.FindObjectsOfType<ZuanshiGo>());
        Assert.Equal((100 + n * 20).ToString(), Pref.ZuanShiMoney);
        // The level is counted with the payout, so a claim before main opens keeps it.
        Assert.Equal(won ? 4 : 3, Pref.CurrentLevel);
        Assert.Equal(won ? 0 : 2, Pref.DeadNumber);
        // The win flag is cleared, so a later payout does not count the level again.
        Assert.False(PlayerController3D.YesWinGame);
        Seconds(1.5f);
        Assert.Equal("main", ActiveScene);
    }

    [Fact]
    public void TheClaimStoresTheRewardWithAFourHourCooldownAndOpensMain()
    {
        // Money is held as a string, so it can go beyond the integer range. 2.5e15 is shown
        // abbreviated as "2.5P".
        Pref.ZuanShiMoney = "2500000000000000";
        Load("ZhuanPan");
        Assert.Equal("2.5P", Text("Canvas/zuan/ZuanShiNum"));
        Click("Canvas/jiazi/Spin_Ios");
        UntilStopped();
        Click("Canvas/TanChuang/OK");
        // The claim stores the multiplier itself, not a coin amount.
        Assert.Equal(ZhuanPanRotate.multiplier, Pref.Get转盘Num);
        Engine.Step(1);
        Assert.Equal("main", ActiveScene);
        Assert.False(Pref.IsZhuanPanTimeEnd);
        // The window of 3.99 to 4.01 hours allows about 36 seconds of drift around the four-hour
        // cooldown.
        Assert.InRange((Pref.ForeverTime - DateTime.Now).TotalHours, 3.99, 4.01);
    }

    [Fact]
    public void TheDoubleClaimNeedsTheRewardedAd()
    {
        Load("ZhuanPan");
        Click("Canvas/jiazi/Spin_Ios");
        UntilStopped();
        // With the ad failing, the double claim must leave the scene open, store nothing and leave
        // the cooldown unstarted.
        DDAd.sInstance.mTestRewardFails = true;
        Click("Canvas/TanChuang/X2");
        Engine.Step(1);
        Assert.Equal("ZhuanPan", ActiveScene);
        Assert.Equal(0, Pref.Get转盘Num);
        Assert.True(Pref.IsZhuanPanTimeEnd);
        DDAd.sInstance.mTestRewardFails = false;
        Click("Canvas/TanChuang/X2");
        // A successful ad stores twice the multiplier.
        Assert.Equal(ZhuanPanRotate.multiplier * 2, Pref.Get转盘Num);
        Engine.Step(1);
        Assert.Equal("main", ActiveScene);
        Assert.False(Pref.IsZhuanPanTimeEnd);
    }

    static bool On(string path) { return Find(Shop + path).activeInHierarchy; }

    /// <summary>
    /// Green needs the marker to be active and its colour to be exactly Color.green.
    /// </summary>
    static bool Green(string path) { return On(path) && Find(Shop + path).GetComponent<Image>().color == Color.green; }

    [Fact]
    public void TheShopOpensWithOwnedCarsMarkedAndTheChosenOneGreen()
    {
        Pref.ZuanShiMoney = "1234";
        Pref.SettingPlayerDic("Player_3", true);
        Pref.SettingPlayerDic("Player_9", true);
        Pref.ChooseName_Player = "Player_3";
        Load("Player_Shop");
        // Owned cars hide their price number and yellow marker.
        Assert.False(On("Page0/zuan/Player_3/num") || On("Page0/yello/Player_3") || On("Page1/zuan/Player_9/num"));
        Assert.True(Green("Page0/ok/Player_3") && On("Page0/red/Player_3"));
        // Player_0 loses its red marker because Player_3 is chosen. Player_9 is owned but not
        // chosen, so it is not green.
        Assert.False(On("Page0/red/Player_0") || On("Page1/ok/Player_9"));
        Assert.True(On("Page0/zuan/Player_1/num") && On("Page0/yello/Player_1"));
        Assert.Equal("1234", Find("Canvas/Scroll View/UI/zuan/ZuanShiNum").GetComponent<Text>().text);
        // A car owned before anything was chosen here is chosen on a click, not bought again.
        Click(Shop + "Page0/BaiKuang/Player_3");
        Assert.Equal("1234", Pref.ZuanShiMoney);
        Assert.True(Green("Page0/ok/Player_3") && Pref.IsChoose);
    }

    [Fact]
    public void AModelClickedIsBoughtWhenAffordableThenSelectedAndPlayed()
    {
        Pref.ZuanShiMoney = "1000";
        Load("Player_Shop");
        Click(Shop + "Page0/BaiKuang/Player_1");
        // Player_1 costs 600, so 1000 - 600 leaves "400".
        Assert.Equal("400", Pref.ZuanShiMoney);
        Assert.True(Pref.Player_Dic["Player_1"]);
        Assert.True(Green("Page0/ok/Player_1") && !On("Page0/zuan/Player_1/num") && !On("Page0/red/Player_0"));
        Assert.Equal("Player_1", Pref.ChooseName_Player);
        Seconds(1f);
        Assert.True(Find("Canvas/panel").activeSelf && Find("Canvas/particle").activeSelf);
        Seconds(2.5f);
        Assert.False(Find("Canvas/panel").activeSelf);
        // The idle bob goes on after the showcase.
        Seconds(0.5f);
        Transform bob = Find(Shop + "Page0/BaiKuang/Player_0/Player_0").transform;
        float y = bob.localPosition.y;
        // After the showcase panel closes, the model's height must change within half a second.
        Assert.True(Until(() => bob.localPosition.y != y, 0.5f));
        // Player_0 is owned from the start, so clicking it selects it without charging anything.
        Click(Shop + "Page0/BaiKuang/Player_0");
        Assert.Equal("Player_0", Pref.ChooseName_Player);
        Assert.True(Green("Page0/ok/Player_0") && On("Page0/red/Player_0") && !On("Page0/red/Player_1"));
        Assert.Equal("400", Pref.ZuanShiMoney);
    }

    [Fact]
    public void AModelTooDearShowsTheNotEnoughPanel()
    {
        Pref.ZuanShiMoney = "700";
        Load("Player_Shop");
        CanvasGroup panel = Find("Canvas/NotEnough_EN").GetComponent<CanvasGroup>();
        // Player_7 costs more than 700. The panel fades in within 0.4 s and out by about 1 s, and
        // no purchase or selection happens.
        Click(Shop + "Page0/BaiKuang/Player_7");
        Seconds(0.4f);
        Assert.True(panel.alpha > 0.9f);
        Seconds(0.6f);
        Assert.True(panel.alpha < 0.1f);
        Assert.Equal("700", Pref.ZuanShiMoney);
        Assert.False(Pref.Player_Dic["Player_7"]);
        Assert.Equal("Player_0", Pref.ChooseName_Player);
    }

    [Fact]
    public void RandomPicksAnOwnedCarAtTheNextRun()
    {
        Pref.SettingPlayerDic("Player_2", true);
        Pref.SettingPlayerDic("Player_4", true);
        Pref.SettingPlayerDic("Player_8", true);
        Pref.ChooseName_Player = "Player_8";
        Pref.IsChoose = true;
        Load("Player_Shop");
        Click(Shop + "Page0/Random");
        Assert.Equal("Random", Pref.Old);
        Assert.True(Green("Page0/ok/Random") && !On("Page1/red/Player_8") && !On("Page1/ok/Player_8"));
        var picked = new System.Collections.Generic.HashSet<string>();
        // Up to 20 scene loads are allowed for all four owned cars to turn up. Player_0 is one of
        // them without being set here, because it is owned by default.
        for (int i = 0; i < 20 && picked.Count < 4; i++)
        {
            Load("XGame3D");
            string car = Pref.ChooseName_Player;
            Assert.NotNull(Find("Player/3DThreeCamera/" + car + "/" + car));
            picked.Add(car);
        }
        Assert.Equal(new[] { "Player_0", "Player_2", "Player_4", "Player_8" }, new System.Collections.Generic.SortedSet<string>(picked));
        Load("Player_Shop");
        // Random is still the choice after the runs, and the owned Player_8 still hides its price.
        Assert.True(Green("Page0/ok/Random") && On("Page0/red/Random") && !On("Page1/zuan/Player_8/num"));
    }

    [Fact]
    public void BackLoadsMain()
    {
        Load("Player_Shop");
        Click("Canvas/Scroll View/UI/Back");
        Engine.Step(1);
        Assert.Equal("main", ActiveScene);
    }

    [Fact]
    public void ACarOnTheSecondPageIsBoughtOnThatPage()
    {
        Pref.ZuanShiMoney = "5000";
        Load("Player_Shop");
        Click("Canvas/Scroll View/UI/Right");
        Engine.Step(1);
        Click(Shop + "Page1/BaiKuang/Player_8");
        // Player_8 costs 4000: 5000 - 4000 = 1000.
        Assert.Equal("1000", Pref.ZuanShiMoney);
        Assert.True(Green("Page1/ok/Player_8") && On("Page1/red/Player_8") && !On("Page1/zuan/Player_8/num"));
        Assert.Equal("Player_8", Pref.ChooseName_Player);
    }

    [Fact]
    public void TheChooseButtonPressedFirstChangesNothing()
    {
        Load("Player_Shop");
        // Console output is captured to prove that pressing Choose prints nothing. The finally
        // block restores the console even when an assertion fails.
        var log = new System.IO.StringWriter();
        System.IO.TextWriter console = Console.Out;
        Console.SetOut(log);
        try
        {
            Click("Canvas/Scroll View/UI/Choose");
            Assert.True(Pref.Old == "Player_0" && Green("Page0/ok/Player_0"));
            // Nor does it after Random, which is no car.
            Click(Shop + "Page0/Random");
            Click("Canvas/Scroll View/UI/Choose");
        }
        finally { Console.SetOut(console); }
        Assert.Equal("", log.ToString());
        Assert.True(Pref.Old == "Random" && Green("Page0/ok/Random"));
    }

    [Fact]
    public void TheShopReadsTheStoredChoiceUnderItsKey()
    {
        Pref.Old = "Player_3";
        Load("Player_Shop");
        // OldInit returns the choice stored under the given key, here the "Player_3" set before
        // loading.
        Assert.Equal("Player_3", Find(Shop.TrimEnd('/')).GetComponent<ButtonController_CarShop>().OldInit("Player_3"));
    }
}
