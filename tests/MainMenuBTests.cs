/*
 * Drives the main menu scene through clicks and frames, reading results back from GamePref and
 * from the shown texts, sprites and active flags. Each test sets prefs before loading main,
 * because the scene reads them as it starts. Most tests use LoadSeenMain to skip the first-run
 * help and the upgrade tutorial. Platform and purchase calls are checked through the console lines
 * that Log captures. The balance is held as a decimal string and compared as text.
 */
using System;
using DD;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The main menu, part B: switches, first-run help and tutorial, quiz and cards, wheel, platform
/// and shop buttons, debug and tuning panel, small animations.</summary>
public class MainMenuBTests : GameTest
{
    public MainMenuBTests()
    {
        // English makes the shown texts match the _en arrays the quiz checks use, and a fixed seed
        // makes random choices repeat from run to run.
        DDLang.SetLangType(DDLang.LangType.en);
        UnityEngine.Random.InitState(7);
    }

    static GamePref Pref { get { return GamePref.sInstance; } }

    /// <summary>
    /// Find may return null, so the lookup is checked first; an object under an inactive parent
    /// counts as hidden.
    /// </summary>
    static bool Active(string path) { return Find(path) != null && Find(path).activeInHierarchy; }

    /// <summary>The menu after the first-run help was seen and the tutorial done.</summary>
    static void LoadSeenMain()
    {
        Pref.IsOneHelp = false;
        Pref.CountIsOnLevel = 3;
        Load("main");
    }

    [Fact]
    public void MusicAndVibrationSwitches()
    {
        LoadSeenMain();
        AudioSource bgm = Find("BGMusic").GetComponent<AudioSource>();
        Assert.True(bgm.isPlaying);
        // The Music toggle sits in the settings panel, so the panel is opened before clicking it.
        Click("Canvas/_main/Buttons/Setting");
        Click("Canvas/contract/Music");
        Engine.Step(1);
        Assert.False(Pref.IsMusicPlay);
        Assert.False(bgm.isPlaying);
        Assert.Equal(0f, bgm.volume);
        Assert.Equal("music1", Find("Canvas/contract/Music").GetComponent<Image>().sprite.name);
        Click("Canvas/contract/Music");
        Engine.Step(1);
        Assert.True(Pref.IsMusicPlay);
        Assert.True(bgm.isPlaying);
        Assert.Equal(1f, bgm.volume);
        Click("Canvas/contract/Vibrate");
        Assert.False(Pref.IsVibratePlay);
        Assert.Equal("vibrate1", Find("Canvas/contract/Vibrate").GetComponent<Image>().sprite.name);

        // The main-screen music button toggles the same pref and shows its close child while music
        // is off.
        Click("Canvas/_main/Buttons/Music");
        Engine.Step(1);
        Assert.False(Pref.IsMusicPlay);
        Assert.False(bgm.isPlaying);
        Assert.True(Active("Canvas/_main/Buttons/Music/close"));
        Click("Canvas/_main/Buttons/Music");
        Engine.Step(1);
        Assert.True(Pref.IsMusicPlay);
        Assert.True(bgm.isPlaying);
        Assert.False(Active("Canvas/_main/Buttons/Music/close"));
    }

    [Fact]
    public void TheFirstRunHelpPays60CoinsOnceItsLineIsTyped()
    {
        Load("main");
        // The help panel appears between 0.9 and 1.1 s after the load.
        Seconds(0.9f);
        Assert.False(Active("Canvas/Film"));
        Seconds(0.2f);
        Assert.True(Active("Canvas/Film"));
        Click("Canvas/Film");
        // After the click the panel stays up while its line types out, with nothing paid at 1.5 s.
        // By 2.1 s it has closed, paid 60 and cleared IsOneHelp, so a reload does not show it
        // again.
        Seconds(1.5f);
        Assert.True(Active("Canvas/Film"));
        Assert.Equal("0", Pref.ZuanShiMoney);
        Seconds(0.6f);
        Assert.False(Active("Canvas/Film"));
        Assert.False(Pref.IsOneHelp);
        Assert.Equal("60", Pref.ZuanShiMoney);
        Assert.Equal("60", Text("Canvas/Coin/Num"));
        Load("main");
        Seconds(2f);
        Assert.False(Active("Canvas/Film"));
    }

    [Fact]
    public void TheUpgradeTutorialPassesEachClickOnOnce()
    {
        // With IsOneHelp off and CountIsOnLevel left unset, the upgrade tutorial starts instead of
        // the first-run help.
        Pref.IsOneHelp = false;
        Pref.ZuanShiMoney = "1000";
        Load("main");
        Seconds(1.1f);
        Assert.True(Active("Canvas/LevelUpHelp"));
        Assert.True(Find("Canvas/LevelUpHelp").GetComponent<Guide>().enabled);
        // A click on the guide passes through to the button beneath it and opens ZWeapon; the
        // guide object is destroyed and CountIsOnLevel moves to 2.
        Click("Canvas/LevelUpHelp");
        Engine.Step(1);
        Assert.True(Active("Canvas/ZWeapon"));
        Assert.Null(Find("Canvas/LevelUpHelp"));
        Assert.True(Active("Canvas/ZWeapon/LevelUpHelp"));
        Assert.Equal(2, Pref.CountIsOnLevel);

        // The second guide buys one speed level for 1000 - 922 = 78 coins and ends the tutorial at
        // 3.
        Click("Canvas/ZWeapon/LevelUpHelp");
        Engine.Step(1);
        Assert.Equal(1, Pref.ZWeaponSpeedLevel);
        Assert.Equal("922", Pref.ZuanShiMoney);
        Assert.Equal(3, Pref.CountIsOnLevel);
        Assert.False(Active("Canvas/ZWeapon/LevelUpHelp"));
        Assert.True(Active("Canvas/ZWeapon"));
    }

    [Fact]
    public void TheScienceQuizShowsAfterASecondAndClosesWithItsAnimation()
    {
        Pref.CurrentLevel = 1;
        LoadSeenMain();
        // At level 1, KePu1 appears about a second after the load, showing the question indexed by
        // Pref.science_1.
        Seconds(0.9f);
        Assert.False(Active("Canvas/KePu/KePu1"));
        Seconds(0.2f);
        Assert.True(Active("Canvas/KePu/KePu1"));
        int q = Pref.science_1;
        Assert.Equal(Story.questions_en[q], Text("Canvas/KePu/KePu1/Question"));
        Click("Canvas/KePu/KePu1");
        // The closing animation keeps the panel up for about a second after the click, and the
        // panel does not return.
        Seconds(0.9f);
        Assert.True(Active("Canvas/KePu/KePu1"));
        Seconds(0.2f);
        Assert.False(Active("Canvas/KePu/KePu1"));
        Seconds(1f);
        Assert.False(Active("Canvas/KePu/KePu1"));

        // an even level asks the same question with its answer; an open panel holds it back
        Pref.CurrentLevel = 2;
        // Because Collect is open before the delay runs out, KePu2 waits and then shows one step
        // after Collect closes. It carries level 1's question together with its answer.
        Load("main");
        Click("Canvas/Bottom/Collect");
        Seconds(1.5f);
        Assert.False(Active("Canvas/KePu/KePu2"));
        Click("Canvas/Bottom/Collect");
        Engine.Step(1);
        Assert.True(Active("Canvas/KePu/KePu2"));
        Assert.Equal(Story.questions_en[q], Text("Canvas/KePu/KePu2/Question"));
        Assert.Equal(Story.answers_en[q], Text("Canvas/KePu/KePu2/Answer"));
    }

    [Fact]
    public void CollectionCardsShowTheirCountsAndSellOneOrTen()
    {
        Pref.Ren_num = 12;
        Pref.G5_num = 3;
        LoadSeenMain();
        Click("Canvas/Bottom/Collect");
        Engine.Step(1);
        Assert.Equal("12", Text("Canvas/Collect/Card1/Num"));
        Assert.Equal("3", Text("Canvas/Collect/Card13/Num"));
        Click("Canvas/Collect/Card1");
        Assert.True(Active("Canvas/Collect/Sell"));
        Assert.Equal("card1", Find("Canvas/Collect/Sell/Card").GetComponent<Image>().sprite.name);
        // Card1 sells one for 10 and ten for 150.
        Assert.Equal(new[] { "12", "10", "150" }, new[] { Text("Canvas/Collect/Sell/Num"), Text("Canvas/Collect/Sell/Sell1/Price"), Text("Canvas/Collect/Sell/Sell10/Price") });
        Click("Canvas/Collect/Sell/Sell1");
        Assert.Equal(11, Pref.Ren_num);
        Assert.Equal("10", Pref.ZuanShiMoney);
        Assert.Equal("10", Text("Canvas/Coin/Num"));
        // Selling ten takes the count from 11 to 1 and pays 150, making 10 + 150 = 160; with one
        // card left, Sell10 does nothing.
        Click("Canvas/Collect/Sell/Sell10");
        Assert.Equal(1, Pref.Ren_num);
        Assert.Equal("160", Pref.ZuanShiMoney);
        Assert.Equal("1", Text("Canvas/Collect/Sell/Num"));
        Click("Canvas/Collect/Sell/Sell10");
        Assert.Equal(1, Pref.Ren_num);
        Assert.Equal("160", Pref.ZuanShiMoney);
        // The count in the card grid updates a step later than the count in the sell panel.
        Engine.Step(1);
        Assert.Equal("1", Text("Canvas/Collect/Card1/Num"));
        Click("Canvas/Collect/Sell/Back");
        Assert.False(Active("Canvas/Collect/Sell"));

        Pref.FengHuo_num = 1;
        // An 18-digit balance plus card 4's price of 9 must come out exact.
        Pref.ZuanShiMoney = "999999999999999990";
        Click("Canvas/Collect/Card4");
        Click("Canvas/Collect/Sell/Sell1");
        Assert.Equal("999999999999999999", Pref.ZuanShiMoney);
    }

    [Fact]
    public void TheWheelWaitsOutItsCooldownAndItsRewardIsPaidOnReturn()
    {
        DateTime now = DateTime.Now;
        Pref.IsZhuanPanTimeEnd = false;
        // The ticks are cut to whole seconds so that the unpadded countdown of about an hour and
        // two minutes varies only in its last digit. While it runs the wheel button is masked, and
        // the shop's red dot and the load button stay hidden.
        Pref.ForeverTime = now.AddTicks(-(now.Ticks % TimeSpan.TicksPerSecond)).AddSeconds(3726);
        Pref.ZuanShiMoney = "595";
        LoadSeenMain();
        Assert.Equal(1f, Find("Canvas/_main/Buttons/ZhuanPan/DescMask_Zhuan").GetComponent<CanvasGroup>().alpha);
        Assert.Matches("^1:2:[45]$", Text("Canvas/_main/Buttons/ZhuanPan/DescMask_Zhuan/_Zhuan/Text"));
        Assert.False(Active("Canvas/_main/Buttons/Shop/hongDian"));
        Assert.False(Active("Canvas/loadButton"));
        // A click during the cooldown leaves the menu in main.
        Click("Canvas/_main/Buttons/ZhuanPan");
        Assert.Equal("main", ActiveScene);

        // Once the end time has passed, one step unmasks the button and a click opens the wheel
        // scene.
        Pref.ForeverTime = DateTime.Now.AddSeconds(-1);
        Engine.Step(1);
        Assert.Equal(0f, Find("Canvas/_main/Buttons/ZhuanPan/DescMask_Zhuan").GetComponent<CanvasGroup>().alpha);
        Click("Canvas/_main/Buttons/ZhuanPan");
        Assert.Equal("ZhuanPan", ActiveScene);

        // With multiplier 7 the OK button pays 7 coins on the return to main, making 595 + 7 =
        // 602.
        ZhuanPanRotate.multiplier = 7;
        Click("Canvas/TanChuang/OK");
        Engine.Step(1);
        Assert.Equal("main", ActiveScene);
        Assert.Equal("602", Pref.ZuanShiMoney);
        Assert.Equal("602", Text("Canvas/Coin/Num"));
        Assert.Equal(0, Pref.Get转盘Num);
        Assert.True(Active("Canvas/_main/Buttons/Shop/hongDian"));
        Assert.True(Active("Canvas/loadButton"));
        // The cooldown restarts just under four hours, and a further reload pays nothing more.
        Assert.StartsWith("3:59:", Text("Canvas/_main/Buttons/ZhuanPan/DescMask_Zhuan/_Zhuan/Text"));
        Load("main");
        Assert.Equal("602", Pref.ZuanShiMoney);
    }

    [Fact]
    public void PlatformButtonsCallTheirServicesAndTheBannerShowsAtStart()
    {
        // The load happens inside Log, so the banner call made at start is captured as well.
        string log = Log(() =>
        {
            LoadSeenMain();
            foreach (string b in new[] { "Review", "MoreApps", "Facebook", "Share", "Twitter", "Privacy", "Terms", "IAPRules" })
                Click("Canvas/_main/Buttons/" + b);
        });
        foreach (string line in new[] { "[DDAd] banner shown", "store review", "app list", "Facebook page", "share sheet", "Twitter page",
            "privacy policy", "terms of use", "subscription rules" })
            Assert.Contains(line, log);
    }

    [Fact]
    public void RemoveAdsGrantsNothingUnpaidAndAnOwnedNoAdsDisablesTheButton()
    {
        LoadSeenMain();
        Button noAds = Find("Canvas/_main/Buttons/NoAds").GetComponent<Button>();
        // An unpaid purchase only logs its failure; the ad-free state and the button stay as they
        // were.
        Assert.Contains("buy item01: not paid", Log(() => Click("Canvas/_main/Buttons/NoAds")));
        Assert.False(DDAd.IsNoAd());
        Assert.False(Pref.mIsOnCleanADButton);
        Assert.True(noAds.interactable);

        // With the purchase marked as owned, a reload disables the button, and a click then only
        // reports that it is owned, without buying again.
        DDAd.sInstance.SetBuyNoADSuccess(true);
        Load("main");
        noAds = Find("Canvas/_main/Buttons/NoAds").GetComponent<Button>();
        string log = Log(() => Click("Canvas/_main/Buttons/NoAds"));
        Assert.Contains("You aleady bought it.", log);
        Assert.DoesNotContain("buy item01", log);
        Assert.False(noAds.interactable);
    }

    [Fact]
    public void ShopButtonsLoadTheirScenes()
    {
        string[] buttons = { "Shop", "XShop", "BeiJing" }, scenes = { "Player_Shop", "XShop", "BeiJing_Shop" };
        for (int i = 0; i < 3; i++)
        {
            // Each click leaves main, so main is loaded again before the next button.
            LoadSeenMain();
            Click("Canvas/_main/Buttons/" + buttons[i]);
            Assert.Equal(scenes[i], ActiveScene);
        }
    }

    [Fact]
    public void DebugButtonsAndTheTuningPanel()
    {
        LoadSeenMain();
        Click("Canvas/Debug/NextBoss");
        Assert.Equal("200000000", Pref.ZuanShiMoney);
        // Money is opened before NextLevel reloads the scene; after the reload the level text
        // reads 2 and a click opens Money again.
        Click("Canvas/Bottom/Money");
        Click("Canvas/Debug/NextLevel");
        Engine.Step(1);
        Assert.Equal(2, Pref.CurrentLevel);
        Assert.Equal("2", Text("Canvas/Level/L1"));
        Click("Canvas/Bottom/Money");
        Assert.True(Active("Canvas/Money"));

        float speed = Pref.movespeed;
        float hurt = Pref.btlhurtb;
        Click("Canvas/Debug/VIP");
        Assert.True(Active("Canvas/VIP"));
        Assert.True(Pref.Stop);
        // A row's Step text sets how much its Add and Sub buttons change the value; movespeed
        // keeps its own step, which adds 1.
        Find("Canvas/VIP/btl_hurtb/Step").GetComponent<Text>().text = "5";
        Click("Canvas/VIP/movespeed/Add");
        Click("Canvas/VIP/btl_hurtb/Sub");
        Engine.Step(1);
        Assert.Equal(speed + 1, Pref.movespeed);
        Assert.Equal(hurt - 5, Pref.btlhurtb);
        Assert.Equal(Pref.movespeed.ToString(), Text("Canvas/VIP/movespeed/Look"));
        Assert.Equal((hurt - 5).ToString(), Text("Canvas/VIP/btl_hurtb/Look"));
        // Back closes the panel and lifts the pause that opening it set.
        Click("Canvas/VIP/Back");
        Assert.False(Active("Canvas/VIP"));
        Assert.False(Pref.Stop);

        // a reload with the panel open does not leave the next run paused
        Click("Canvas/Debug/VIP");
        Click("Canvas/Debug/NextLevel");
        Engine.Step(1);
        // NextLevel with the panel open reloads main, and neither the pause nor
        // VIP_Management.openvip carries over.
        Assert.False(Pref.Stop || VIP_Management.openvip);
    }

    [Fact]
    public void TheSmallAnimationsRun()
    {
        LoadSeenMain();
        Transform ball = Find("Canvas/empty/ball").transform, coin = Find("Canvas/Text/ZuanShi").transform;
        Quaternion ball0 = ball.rotation, coin0 = coin.rotation;
        // Five steps turn the ball 100 degrees and the coin 50, that is 20 and 10 degrees a step.
        Engine.Step(5);
        Assert.InRange(Quaternion.Angle(ball0, ball.rotation), 99f, 101f);
        Assert.InRange(Quaternion.Angle(coin0, coin.rotation), 49f, 51f);
        // At the starting level L0 is hidden, and the Boom pieces have moved past 3 units up and
        // to the right.
        Assert.False(Active("Canvas/Level/L0"));
        Assert.True(Find("Canvas/Text/Boom/0").transform.position.y > 3f);
        Assert.True(Find("Canvas/Text/Boom/2").transform.position.x > 3f);

        Click("Canvas/Bottom/FWeapon");
        Engine.Step(1);
        Transform jipao = Find("Canvas/FWeapon/Jipao/Icon/jipao").transform, daodan = Find("Canvas/FWeapon/Daodan/Icon/daodan").transform;
        Quaternion j0 = jipao.rotation, d0 = daodan.rotation;
        // Two steps turn each icon 10 degrees: jipao about its own right axis, which stays fixed,
        // and daodan about its forward axis.
        Engine.Step(2);
        Assert.InRange(Quaternion.Angle(j0, jipao.rotation), 9.9f, 10.1f);
        Assert.True((jipao.right - j0 * Vector3.right).magnitude < 1e-3f);
        Assert.InRange(Quaternion.Angle(d0, daodan.rotation), 9.9f, 10.1f);
        Assert.True((daodan.forward - d0 * Vector3.forward).magnitude < 1e-3f);

        // the settings button: its opening animation dims the ball and masks the button, its closing one undoes it
        CanvasGroup mask = Find("Canvas/_main/Buttons/Setting/DescMask_Setting").GetComponent<CanvasGroup>();
        Click("Canvas/_main/Buttons/Setting");
        // Opening settings shows the mask and dims the ball's red to 0.3. Within 1.1 s the closing
        // animation restores both and stops the mask from blocking raycasts.
        Engine.Step(1);
        Assert.Equal(1f, mask.alpha);
        Assert.Equal(0.3f, ball.GetComponent<MeshRenderer>().material.color.r, 3);
        Click("Canvas/_main/Buttons/Setting");
        Seconds(1.1f);
        Assert.Equal(0f, mask.alpha);
        Assert.False(mask.blocksRaycasts);
        Assert.Equal(1f, ball.GetComponent<MeshRenderer>().material.color.r, 3);

        Pref.CurrentLevel = 2;
        Load("main");
        Assert.True(Active("Canvas/Level/L0"));
    }

    [Fact]
    public void CollectedIncomeCoinsFlyToZAndAreEaten()
    {
        // OneTime, written as DateTime text in the current culture, is set 100 s back so that
        // there is income to collect.
        Pref.OneTime = DateTime.Now.AddSeconds(-100).ToString();
        LoadSeenMain();
        Engine.Step(2);
        Click("Canvas/DayMoney/Collect");
        // Collecting spawns ZuanshiGo objects named JinBi, and all of them are removed within 2 s.
        Seconds(0.4f);
        ZuanshiGo[] coins = UnityEngine.Object.FindObjectsOfType<ZuanshiGo>();
        Assert.NotEmpty(coins);
        Assert.All(coins, c => Assert.Equal("JinBi", c.name));
        Seconds(2f);
        Assert.Empty(UnityEngine.Object.FindObjectsOfType<ZuanshiGo>());
    }
}
