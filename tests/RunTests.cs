using System;
using System.Linq;
using DD;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The run (scene "XGame3D"), job by job, as the host builds it.</summary>
public class RunTests : GameTest
{
    const string Craft = "Player/3DThreeCamera/Player_0/Player_0";

    PlayerController3D pc;

    /// <summary>Starts a run of the level with only the given obstacle types unlocked (type 5 by default).</summary>
    void Run(int level = 1, int seed = 1, int obstacles = 10, params int[] types)
    {
        GamePref g = GamePref.sInstance;
        g.CurrentLevel = level;
        g.Num每关所需要生成的障碍数量 = obstacles;
        g.IsOneFilm = false;
        if (types.Length > 0)
            for (int i = 0; i < 28; i++) g.SettingZA(i.ToString(), Array.IndexOf(types, i) >= 0 ? 1 : 0);
        UnityEngine.Random.InitState(seed);
        Load("XGame3D", 1);
        pc = Find("Player").GetComponent<PlayerController3D>();
    }

    static void Hold(bool held = true) { Input.SetMouseButton(0, held); }

    /// <summary>While the mouse is held, drags it sideways so the camera rig (and the craft) turns to the angle.</summary>
    static void TurnTo(float angle)
    {
        float d = (angle - Find("Player/3DThreeCamera").transform.eulerAngles.z) % 360;
        if (d > 180) d -= 360;
        if (d < -180) d += 360;
        Input.mousePosition += new Vector3(d / 0.4f, 0, 0);
        Engine.Step(1);
    }

    /// <summary>A power-up spawned through the game's pool, as a broken obstacle drops it, where the craft is.</summary>
    void PickUp(string prefab, DaoJu_LeiXing kind)
    {
        GameObject p = DDPool.SpawnGO(pc.gameObject.scene, "3DGame_Prefab/" + prefab);
        p.GetComponent<DaoJuController>().leixing = kind;
        p.transform.position = CraftT.position;
        Until(() => !p, 1);
    }

    static GameObject Icon(string kind)
    {
        foreach (Transform t in Find("Canvas/DaoJu").transform)
            if (t.Find("green_BG/" + kind).gameObject.activeSelf) return t.gameObject;
        return null;
    }

    /// <summary>Runs frames until the condition holds, failing after the given seconds of frames.</summary>
    static new void Until(Func<bool> done, float seconds = 30) { Assert.True(GameTest.Until(done, seconds), "timed out"); }

    float Z { get { return pc.transform.position.z; } }

    int Passed { get { return (int)F(pc, "num穿过障碍数量"); } }

    static ZhangAi3D_Controller[] Obstacles { get { return Find("ZA").GetComponentsInChildren<ZhangAi3D_Controller>(); } }

    static Transform CraftT { get { return Find(Craft).transform; } }

    [Fact]
    public void LevelStartMakesTheCraftUnderTheCameraWithTheLevelsObstacles()
    {
        GamePref.sInstance.ChooseName_Player = "Player_3";
        Run(obstacles: 8);
        GameObject craft = Find("Player/3DThreeCamera/Player_3/Player_3");
        Assert.NotNull(craft.GetComponent<PlayerPengZhuang>());
        Assert.Equal("Car", craft.tag);
        Assert.Null(Find("Player/Player_3"));
        Assert.Equal(10, GamePref.sInstance.Num每关所需要生成的障碍数量);
        Assert.Equal(3, F(pc, "total生成障碍数量"));
        Assert.Equal(1, GamePref.sInstance.science_num);

        // Every fifth level has 1 to 5 obstacles fewer.
        Run(level: 5, obstacles: 30);
        Assert.InRange(GamePref.sInstance.Num每关所需要生成的障碍数量, 25, 29);
    }

    [Fact]
    public void AStreakRunWaitsForATapWithARandomTubeColour()
    {
        GamePref.sInstance.Num不死亡穿过关卡数量 = 2;
        Run();
        Seconds(1);
        Assert.Empty(Obstacles);
        Color tube = Find("YuanGuan/GuanDao/0").GetComponent<MeshRenderer>().material.color;
        Assert.NotEqual(Color.white, tube);
        Assert.Equal(tube, Find("YuanGuan/GuanDao/1").GetComponent<MeshRenderer>().material.color);
        float z = Z;
        Assert.True(z - GameScenes.RunStartZ < 1);
        Hold();
        Seconds(0.5f);
        Assert.NotEmpty(Obstacles);
        Assert.True(Z > z + 10);
        Assert.NotEmpty(Find("SuiKuaiFactory").GetComponentsInChildren<Rigidbody>());
    }

    [Fact]
    public void TouchRunsAtFullSpeedReleaseSlowsAndDragTurnsTheCraftAroundTheTube()
    {
        Run();
        Input.mousePosition = new Vector3(500, 300, 0);
        Seconds(0.2f);
        Assert.Equal(0.1f, Time.timeScale, 3);
        Hold();
        Seconds(0.4f);
        Assert.Equal(1f, Time.timeScale, 3);
        float z = Z;
        Engine.Step(10);
        Assert.Equal(z + 40, Z, 1);
        Hold(false);
        Seconds(0.4f);
        Assert.Equal(0.1f, Time.timeScale, 3);
        z = Z;
        Engine.Step(10);
        Assert.Equal(z + 4, Z, 1);

        // A 100 px drag turns the camera rig 40 degrees; the craft rides round the tube with it.
        Hold();
        Engine.Step(1);
        Input.mousePosition = new Vector3(600, 300, 0);
        Engine.Step(1);
        Assert.Equal(40f, Find("Player/3DThreeCamera").transform.eulerAngles.z, 1);
        Vector3 p = CraftT.position;
        Assert.Equal(23.3f * Mathf.Sin(40 * Mathf.Deg2Rad), p.x, 1);
        Assert.Equal(-23.3f * Mathf.Cos(40 * Mathf.Deg2Rad), p.y, 1);

        // A finger (reported as the mouse too, as on a phone) turns it once, at 0.2 degrees a pixel.
        Hold(false);
        Engine.Step(1);
        HostTools.Command("touch 600 300 began");
        Engine.Step(1);
        HostTools.Command("touch 700 300 moved");
        Engine.Step(1);
        Assert.Equal(60f, Find("Player/3DThreeCamera").transform.eulerAngles.z, 1);
        HostTools.Command("touch 700 300 none");
    }

    [Fact]
    public void TheObstacleStreamHasItsFourFamiliesAndTheSpecialSets()
    {
        // A plain block with its hp bar.
        Run(level: 2, types: new[] { 0 });
        Assert.All(Obstacles, o => Assert.Equal("0", o.name));
        Assert.Equal(3, Obstacles.Length);
        Assert.All(Obstacles, o => Assert.NotNull(o.GetComponent<ZhangaiHp>()));
        // A ring of 5 to 7 wall pieces; only the first one scores.
        Run(level: 2, types: new[] { 5 });
        var ring = Obstacles.Where(o => o.transform.position.z == -200).ToArray();
        Assert.InRange(ring.Length, 5, 7);
        Assert.Equal(1, ring.Count(o => (bool)F(o, "isAddScore")));
        // Rotating about the tube axis; 16 and 18 are unbreakable and have no hp bar.
        Run(level: 2, types: new[] { 16 });
        Transform r = Obstacles[0].transform;
        float a = r.eulerAngles.z;
        Seconds(0.5f);
        Assert.NotEqual(a, r.eulerAngles.z);
        Assert.False((bool)F(Obstacles[0], "isCanSmash"));
        Assert.Null(Obstacles[0].GetComponent<ZhangaiHp>());
        // The transparent one is unbreakable: the gun does not break it.
        Run(level: 2, types: new[] { 17 });
        Hold();
        Seconds(1.5f);
        Assert.Contains(Obstacles, o => o.name == "17" && o.transform.position.z == -200);

        // With enough obstacles to come, every 4th to 7th one is a special set of fixed black blocks.
        Run(level: 2, obstacles: 30);
        Hold();
        Seconds(4);
        GameObject set = Enumerable.Range(0, 5).Select(i => GameObject.Find("GuTi" + i + "(Clone)")).FirstOrDefault(g => g != null);
        Assert.NotNull(set);
        Assert.Equal(3, set.GetComponentsInChildren<GuTi_ZADeat>().Length);
        // Steered into the lane beside its blocks the craft passes; a second after its gate, the set is removed.
        GamePref.sInstance.PlayerHpLevel = 1000;
        Run(level: 2, types: new[] { 17 });
        set = UnityEngine.Object.Instantiate(pc.tesu特殊障碍[0], new Vector3(0, 0, Z + 100), Quaternion.identity);
        Hold();
        Engine.Step(1);
        TurnTo(90);
        Until(() => PlayerPengZhuang.guoguan, 5);
        Assert.True(PlayerPengZhuang.hp > 0);
        Assert.True(set);
        Seconds(1.1f);
        Assert.False(set);

        // From level 4, a set of another kind than the first does not hold the enemy fighters back:
        // one comes before the craft is through its gate.
        Run(level: 4, obstacles: 30, types: new[] { 5 });
        PlayerPengZhuang.iswudi = true;
        Hold();
        Until(() => Enumerable.Range(1, 4).Any(k => GameObject.Find("GuTi" + k + "(Clone)") != null), 5);
        Until(() => UnityEngine.Object.FindObjectsOfType<emeay1move>().Length > 0 || PlayerPengZhuang.guoguan, 5);
        Assert.False(PlayerPengZhuang.guoguan);
    }

    [Fact]
    public void ObstaclesScaleInShowTheirHpBarAndColourByHp()
    {
        GamePref.sInstance.Punishment = 100;
        Run(level: 4, seed: 2, types: new[] { 5 });
        ZhangAi3D_Controller far = Obstacles.First(o => o.transform.position.z == 0);
        Assert.Equal(4f, far.transform.localScale.x, 2);
        Hold();
        // The piece in the craft's line takes the shots: its bar shows what is left, its colour follows.
        ZhangAi3D_Controller hit = null;
        Until(() => (hit = Obstacles.FirstOrDefault(o => o.transform.Find("hp").gameObject.activeSelf)) != null && hit.hp <= 2, 5);
        Assert.False(hit.isBoLi);
        float fill = hit.transform.Find("hp/hp/Image").GetComponent<Image>().fillAmount;
        Assert.InRange(fill, 0.01f, 0.99f);
        double start = hit.hp / fill;
        Assert.Equal(ZAColorFor(hit.hp / 6), hit.GetComponent<ZAColor>().LiZiColor);
        Assert.NotEqual(ZAColorFor(start / 6), hit.GetComponent<ZAColor>().LiZiColor);
        Until(() => Z > -190);
        Assert.True(far.transform.localScale.x < 40);
        Seconds(0.5f);
        Assert.Equal(40f, far.transform.localScale.x, 2);
    }

    // ZAColor's steps on level 4 by hp over its reference hp (level x 1.5).
    static ZAMyColor ZAColorFor(double ratio)
    {
        return ratio > 0.75 ? ZAMyColor.qinglanse : ratio > 0.5 ? ZAMyColor.qinglvse : ratio > 0.25 ? ZAMyColor.Lvse : ZAMyColor.Huangse;
    }

    [Fact]
    public void PassingAnObstacleScoresOneWithItsPopup()
    {
        GamePref.sInstance.PlayerHpLevel = 1000;
        Run(level: 2, types: new[] { 17 });
        Hold();
        Until(() => Passed > 0);
        Assert.Equal(1, GamePref.sInstance.currentScore);
        GameObject popup = Find("Canvas/+1Score(Clone)");
        Assert.True(popup.activeSelf);
        Assert.Equal("+1", popup.GetComponent<Text>().text);
        Seconds(1.2f);
        Assert.False(popup.activeSelf);
    }

    [Fact]
    public void TheGunFiresWhileTouchedAtItsLevelsRateAndBreaksWhatItHits()
    {
        int Shots(int level)
        {
            GamePref.sInstance.ZWeaponSpeedLevel = level;
            Run(level: 2, types: new[] { 0 });
            Hold();
            Seconds(0.5f);
            return Find("ZiDanFactory").GetComponentsInChildren<btl_matrix>().Length;
        }
        int slow = Shots(0), fast = Shots(20);
        Assert.InRange(slow, 3, 6);
        Assert.True(fast > slow * 3 / 2, slow + " then " + fast);
        Hold(false);
        Seconds(0.2f);
        int left = Find("ZiDanFactory").GetComponentsInChildren<btl_matrix>().Length;
        Seconds(1);
        Assert.True(Find("ZiDanFactory").GetComponentsInChildren<btl_matrix>().Length <= left);

        // A glass block (level 1) breaks on one hit: burst, coins effect, glass sound, +1.
        Run(seed: 3, types: new[] { 0 });
        ZhangAi3D_Controller first = Obstacles.First(o => o.transform.position.z == -200);
        Assert.True(first.isBoLi);
        Hold();
        Engine.Step(1);
        TurnTo(first.transform.eulerAngles.z);
        Until(() => !first, 5);
        Assert.True(Z < -250);
        Assert.Equal(1, Passed);
        Assert.Equal(1, GamePref.sInstance.currentScore);
        Assert.NotNull(GameObject.Find("ZAdead(Clone)"));
        Assert.NotNull(GameObject.Find("addmoney(Clone)"));
        Assert.Contains(GameObject.Find("DDPool_Audio").GetComponents<AudioSource>(), a => a.clip.name == "bolisui");

        // A block of parts (99, 912, 913, 914): a hit on a part counts against the whole block.
        Run(level: 2, seed: 3, types: new[] { 11 });
        first = Obstacles.First(o => o.transform.position.z == -200);
        Assert.Equal(4, first.GetComponentsInChildren<ZhangAierzi>().Length);
        Hold();
        Engine.Step(1);
        TurnTo(first.transform.eulerAngles.z + 90);
        Until(() => !first, 5);
        Assert.True(Z < -220);
        Assert.Equal(1, Passed);
    }

    [Fact]
    public void AboutSixInTenBrokenObstaclesDropAPowerUp()
    {
        // Blocks drop at a random angle round the tube (ring pieces drop in place, where the craft picks them up).
        Run(seed: 4, obstacles: 40, types: new[] { 0 });
        PlayerPengZhuang.iswudi = true;
        Hold();
        Engine.Step(1);
        int kills = 0, drops = 0;
        while (kills < 30)
        {
            ZhangAi3D_Controller next = Obstacles.Where(o => o.transform.position.z > Z).OrderBy(o => o.transform.position.z).First();
            TurnTo(next.transform.eulerAngles.z);
            int before = UnityEngine.Object.FindObjectsOfType<DaoJuController>().Count(d => d.leixing != DaoJu_LeiXing.zuanshi);
            Until(() => !next || next.transform.position.z < Z - 20, 15);
            if (next) continue;
            kills++;
            drops += UnityEngine.Object.FindObjectsOfType<DaoJuController>().Count(d => d.leixing != DaoJu_LeiXing.zuanshi) - before;
        }
        Assert.InRange(drops, 12, 24);
    }

    [Fact]
    public void PickingAGemFliesACoinToTheHudAndAddsItsValueToTheRunsCoins()
    {
        GamePref.sInstance.MoneyProfitLevel = 2;
        GamePref.sInstance.PlayerHpLevel = 1000;
        Run(level: 2, seed: 5, obstacles: 12, types: new[] { 17 });
        Hold();
        Engine.Step(1);
        Until(() => Find("YuanGuan/DaoJuFactory").transform.childCount > 0);
        DaoJuController[] row = Find("YuanGuan/DaoJuFactory").GetComponentsInChildren<DaoJuController>();
        Assert.InRange(row.Length, 3, 4);
        Assert.All(row, g => Assert.Equal("Zuan", g.tag));
        Assert.Equal(0f, row[0].transform.localScale.x);
        Seconds(0.6f);
        Assert.Equal(3f, row[0].transform.localScale.x);
        Vector3 p = row[0].transform.position;
        TurnTo(Mathf.Atan2(p.x, -p.y) * Mathf.Rad2Deg);
        Until(() => !row[0].gameObject.activeSelf, 5);
        GameObject coin = GameObject.Find("zhangaijinbi");
        Assert.Equal(Find("Canvas").transform, coin.transform.parent);
        Assert.Equal(0, GamePref.sInstance.Council);
        Until(() => GamePref.sInstance.Council > 0, 1);
        Assert.Equal(18, GamePref.sInstance.Council);
        Engine.Step(2);
        Assert.False(coin.activeSelf);
        // The counter pops as the coin lands, then shrinks back.
        Transform counter = Find("Canvas/zhi").transform;
        float most = Most(() => counter.localScale.x, 15);
        Assert.True(most > 150, "the counter grew to " + most);
        Seconds(1);
        Assert.Equal(18 * row.Length, GamePref.sInstance.Council);
        Assert.Equal((18 * row.Length).ToString(), Find("Canvas/addmoney").GetComponent<Text>().text);
        Assert.Equal(65f, counter.localScale.x, 1);
    }

    [Fact]
    public void FirepowerFireRateAndMachineGunRunOnTheirTimerIcons()
    {
        Run(level: 2, types: new[] { 17 });
        Hold();
        Seconds(0.3f);

        // Firepower: the shots turn to the powered bullet "1" and hit twice as hard, for 3 s.
        PickUp("huoli", DaoJu_LeiXing.attackup);
        Assert.True(PlayerPengZhuang.attack);
        GameObject icon = Icon("huoli");
        Assert.NotNull(icon);
        Seconds(0.2f);
        ZiDan3D_Controller shot = Find("ZiDanFactory").GetComponentsInChildren<ZiDan3D_Controller>().Last();
        Assert.Equal("1", shot.name);
        Assert.True(shot.attack);
        Seconds(1.4f);
        Assert.False(icon.transform.Find("green_BG/0").gameObject.activeSelf);
        Assert.True(icon.transform.Find("green_BG/3").gameObject.activeSelf);
        Seconds(1.5f);
        Assert.False(icon);
        Assert.False(PlayerPengZhuang.attack);

        // Fire rate: twice the shots while its icon runs.
        int Volley(bool rate)
        {
            Run(level: 2, types: new[] { 17 });
            if (rate) PickUp("gongsu", DaoJu_LeiXing.attackspeed);
            Hold();
            Seconds(0.5f);
            return Count("zidan");
        }
        int before = Volley(false), during = Volley(true);
        Assert.True(PlayerPengZhuang.attackup);
        Assert.NotNull(Icon("gongsu"));
        Assert.True(during > before * 3 / 2, before + " then " + during);

        // Machine gun: pairs of cannon shells from the craft's two barrels.
        PickUp("jipao", DaoJu_LeiXing.stutterer);
        Assert.True(PlayerPengZhuang.btlfire);
        Assert.NotNull(Icon("jipao"));
        Until(() => Count("playbtl(Clone)") == 2, 0.3f);
        Seconds(2.8f);
        Assert.False(PlayerPengZhuang.btlfire);
        Assert.Empty(Find("Canvas/DaoJu").GetComponentsInChildren<daojutime>());
    }

    [Fact]
    public void SmashMakesTheCraftInvincibleAndBreaksWhatItRams()
    {
        GamePref.sInstance.Punishment = 1000;
        Run(level: 2, seed: 2, types: new[] { 0 });
        PickUp("wudi", DaoJu_LeiXing.smash);
        Assert.True(PlayerPengZhuang.iswudi);
        Assert.NotNull(Icon("wudi"));
        ZhangAi3D_Controller first = Obstacles.First(o => o.transform.position.z == -200);
        Hold();
        Engine.Step(1);
        TurnTo(first.transform.eulerAngles.z);
        double hp = PlayerPengZhuang.hp;
        // Rammed, it scores once and breaks: burst, coins effect, maybe a drop.
        Assert.True(first.hp > 200);
        Until(() => !first, 3);
        Assert.Equal(hp, PlayerPengZhuang.hp);
        Assert.Equal(1, GamePref.sInstance.currentScore);
        Assert.Equal(1, Passed);
        Assert.NotNull(GameObject.Find("ZAdead(Clone)"));
        Assert.NotNull(GameObject.Find("addmoney(Clone)"));
        // A fixed black block breaks too.
        GameObject set = UnityEngine.Object.Instantiate(pc.tesu特殊障碍[0], new Vector3(0, 0, Z - 40), Find("Player/3DThreeCamera").transform.rotation);
        Transform block = set.transform.Find("GuTi_ZA0");
        Until(() => !block, 1);
        Assert.Equal(hp, PlayerPengZhuang.hp);
        // Invincibility ends with its icon (3 s at level 0).
        Until(() => !PlayerPengZhuang.iswudi, 3);
        Assert.Null(Icon("wudi"));
        // The smash ends with it: with a harmless gun, an obstacle rammed after that stays whole.
        GamePref.sInstance.ZWeaponHurt = 0;
        ZhangAi3D_Controller next = Obstacles.Where(o => o.transform.position.z > Z).OrderBy(o => o.transform.position.z).First();
        TurnTo(next.transform.eulerAngles.z);
        Until(() => PlayerPengZhuang.hp < hp, 3);
        Seconds(0.1f);
        Assert.True(next);
    }

    [Fact]
    public void MagnetMissileAndHealPowerUps()
    {
        GamePref.sInstance.citieLevel = 10;
        GamePref.sInstance.PlayerHpLevel = 1000;
        Run(level: 2, seed: 5, obstacles: 12, types: new[] { 17 });
        Hold();
        // The missile power-up fires three pairs of missiles, half a second apart, then ends.
        PickUp("DaojuMiss", DaoJu_LeiXing.missile);
        Assert.True(PlayerPengZhuang.missfire);
        int fired = 0;
        GameObject[] seen = new GameObject[0];
        Until(() =>
        {
            GameObject[] now = UnityEngine.Object.FindObjectsOfType<player_miss>().Select(m => m.gameObject).ToArray();
            fired += now.Count(m => !seen.Contains(m));
            seen = now;
            return !PlayerPengZhuang.missfire;
        }, 3);
        Assert.Equal(6, fired);

        // The magnet pulls in every gem near the craft, wherever it lies round the tube.
        Until(() => Find("YuanGuan/DaoJuFactory").transform.childCount > 0);
        PickUp("citie", DaoJu_LeiXing.citie);
        Assert.True(PlayerPengZhuang.isQiu球形检测);
        Assert.True(Find("Player/3DThreeCamera/citie").activeSelf);
        Assert.NotNull(Icon("citie"));
        Until(() => Find("Canvas/UIZuanFactory").GetComponentInChildren<UIZuanFly>() != null, 3);
        Until(() => GamePref.sInstance.Council > 0, 1);
        Assert.Equal(0, GamePref.sInstance.Council % 6);

        // Heal: a fifth of full hp back per recovery level, never above full.
        double full = GameUpdateCenter.PlayerHp玩家Hp(1000);
        PlayerPengZhuang.hp = 100;
        PickUp("hpup", DaoJu_LeiXing.hpup);
        Assert.Equal(100 + full * 0.2, PlayerPengZhuang.hp, 3);
        Assert.NotNull(Find("Player/3DThreeCamera/huifu/huifulizi"));
        for (int i = 0; i < 4; i++) PickUp("hpup", DaoJu_LeiXing.hpup);
        Assert.Equal(full, PlayerPengZhuang.hp, 3);
    }

    [Fact]
    public void ObstaclesFixedBlocksAndEnemyFireTakeHpAndAtZeroTheCraftExplodes()
    {
        GamePref.sInstance.PlayerHpLevel = 9;
        Run(seed: 3, types: new[] { 0 });
        Assert.Equal(5, PlayerPengZhuang.hp);
        // An enemy shot: fire x rate x 0.25 / obstacles / 3.
        GameObject shot = new GameObject("eaemy1btl(Clone)");
        shot.tag = "eaemybtl";
        shot.AddComponent<BoxCollider>().size = Vector3.one * 3;
        shot.transform.position = CraftT.position + Vector3.forward * 6;
        Until(() => PlayerPengZhuang.hp < 5, 1);
        Assert.Equal(5 - 1 * 10 * 0.25 / 10 / 3, PlayerPengZhuang.hp, 4);
        UnityEngine.Object.Destroy(shot);

        // An obstacle the gun cannot break takes its hp (glass: 1) and breaks.
        GamePref.sInstance.ZWeaponHurt = 0;
        Run(seed: 3, types: new[] { 0 });
        ZhangAi3D_Controller first = Obstacles.First(o => o.transform.position.z == -200);
        Hold();
        Engine.Step(1);
        TurnTo(first.transform.eulerAngles.z);
        Until(() => !first, 3);
        Assert.Equal(4, PlayerPengZhuang.hp, 4);

        // A fixed black block kills at a touch: the craft explodes, the camera shakes, the run stops.
        UnityEngine.Object.Instantiate(pc.tesu特殊障碍[0], new Vector3(0, 0, Z - 40), Find("Player/3DThreeCamera").transform.rotation);
        Until(() => PlayerPengZhuang.hp <= 0, 1);
        Engine.Step(1);
        Assert.True(SC_shakeCamera.isshakeCamera);
        Assert.NotEqual(Vector3.zero, Find("Player/3DThreeCamera").transform.localPosition);
        Assert.NotNull(GameObject.Find("dahuohua(Clone)"));
        Assert.False(Find(Craft).GetComponent<Collider>().enabled);
        Assert.Equal(9, Find(Craft).layer);
        float z = Z;
        Seconds(1);
        Assert.Equal(z, Z);
        Assert.Equal(Vector3.zero, Find("Player/3DThreeCamera").transform.localPosition);
        Assert.True(Find("Canvas/Gameover").activeSelf);
    }

    /// <summary>Starts a run with the given run coins and steers into the first obstacle (type 17, hp 3), with a gun that does no harm.</summary>
    void Crash(int coins = 0)
    {
        GamePref.sInstance.ZWeaponHurt = 0;
        Run(seed: 3, types: new[] { 17 });
        GamePref.sInstance.Council = coins;
        Hold();
        Engine.Step(1);
        TurnTo(Obstacles.First(o => o.transform.position.z == -200).transform.eulerAngles.z);
        Until(() => PlayerPengZhuang.hp <= 0, 5);
        Engine.Step(2);
    }

    [Fact]
    public void TheReviveButtonBehindARewardedAdBringsTheCraftBackWithHalfHp()
    {
        GamePref.sInstance.PlayerHpLevel = 4;
        Crash();
        float z = Z;
        // An ad not watched revives nothing.
        DDAd.sInstance.mTestRewardFails = true;
        Click("Canvas/Gameover/Button");
        Seconds(0.2f);
        Assert.True(PlayerPengZhuang.hp <= 0);
        DDAd.sInstance.mTestRewardFails = false;
        Click("Canvas/Gameover/Button");
        Seconds(0.2f);
        Assert.Equal(1.25, PlayerPengZhuang.hp, 4);
        Assert.False(Find("Canvas/Gameover").activeSelf);
        Assert.Equal(8, Find(Craft).layer);
        Assert.Equal(z, Z);
        Seconds(1);
        Assert.True(Find(Craft).GetComponent<Collider>().enabled);
        Assert.True(Z > z + 50);
        Assert.True(PlayerPengZhuang.iswudi);
        Assert.False(PlayerPengZhuang.isdeat);
        // Three seconds after the revive it can be hurt again.
        Seconds(2);
        Assert.False(PlayerPengZhuang.iswudi);
        Assert.True(PlayerPengZhuang.hp > 0);

        // Unused, the countdown runs out in 3 s and the run ends.
        Crash();
        Assert.Equal("3", Find("Canvas/Gameover/GameOver/Text").GetComponent<Text>().text);
        Seconds(1.5f);
        Assert.Equal("2", Find("Canvas/Gameover/GameOver/Text").GetComponent<Text>().text);
        Assert.InRange(Find("Canvas/Gameover/GameOver/Ring").GetComponent<Image>().fillAmount, 0.4f, 0.6f);
        Seconds(1.6f);
        Assert.True(PlayerPengZhuang.isdeat);
        Assert.False(Find("Canvas/Gameover").activeSelf);
        Seconds(1.1f);
        Assert.True(Find("Canvas/gameoverend").activeSelf);
        Assert.True(Find("Canvas/GuoGuanTip").activeSelf);
    }

    static int Cards()
    {
        GamePref g = GamePref.sInstance;
        return g.ShouYu_num + g.Ren_num + g.TuTeng_num + g.ZhongGu_num + g.FengHuo_num + g.YiChuan_num + g.XinGe_num + g.DianBao_num
            + g.DianHuaJi_num + g.G1_num + g.G2_num + g.G3_num + g.G4_num + g.G5_num;
    }

    static int Unlocked() { return Enumerable.Range(0, 28).Count(i => PlayerPrefs.GetInt(i + "障碍") == 1); }

    [Fact]
    public void AfterTheLastObstacleTheChestAndGoalComeAndReachingTheGoalWins()
    {
        GamePref.sInstance.PlayerHpLevel = 1000;
        GamePref.sInstance.ZWeaponHurt = 0;
        GamePref.sInstance.Spirit = 70;
        Run(level: 4, seed: 2, types: new[] { 17 });
        Hold();
        GameObject goal = Find("YuanGuan/ZhangAiFactory/ZhongDian");
        Until(() => goal.activeSelf);
        Assert.Equal(10, Passed);
        Assert.True(goal.transform.position.z > Z + 500);
        // The chest lies on the wall at a random angle: steer onto it.
        GameObject chest = GameObject.Find("BaoXiang(Clone)");
        Vector3 c = chest.transform.position;
        TurnTo(Mathf.Atan2(c.x, -c.y) * Mathf.Rad2Deg);
        Until(() => Game3D_UI.isOnBaoXiang, 5);
        Assert.True(chest.GetComponent<Animator>().GetBool("OK"));

        GamePref.sInstance.Council += 12;
        Until(() => (bool)F(pc, "win"), 5);
        Assert.Contains(GameObject.Find("DDPool_Audio").GetComponents<AudioSource>(), a => a.clip.name == "WinGame");
        Seconds(0.7f);
        Assert.True(goal.transform.Find("ZhongDian/win_EN").GetComponent<ZuanShiRotate>().enabled);
        Assert.All((GameObject[])F(pc, "huas"), h => Assert.True(h.activeSelf));
        Assert.Equal(20, GamePref.sInstance.lucky);
        Assert.False(PlayerController3D.YesWinGame);
        Seconds(1.2f);
        Assert.True(PlayerController3D.YesWinGame);
        // The finish camera has tilted 5 degrees.
        Assert.Equal(5f, Find("Player/3DThreeCamera").transform.eulerAngles.x, 0);
        // Level 4 unlocks one more obstacle type; the chest gives a card.
        Engine.Step(1);
        Assert.Equal(2, Unlocked());
        // With every type unlocked, a win's unlock draws nothing and the run goes on.
        for (int i = 0; i < 28; i++) GamePref.sInstance.ZA是否解锁[i] = true;
        SetF(pc, "JieSuo_Zhangai", true);
        var win = new System.Threading.Thread(() => Engine.Step(1)) { IsBackground = true };
        win.Start();
        Assert.True(win.Join(2000));
        Assert.True(Find("Canvas/BX").activeSelf);
        Assert.Equal(1, Cards());
        Click("Canvas/BX");
        Seconds(1.1f);
        Assert.False(Find("Canvas/BX").activeSelf);
        Assert.False(pc.enabled);
        // The end panels, and the five stamina sprites fly to their icon.
        Seconds(1.5f);
        Assert.True(Find("Canvas/gameoverend").activeSelf);
        Assert.Equal(5, UnityEngine.Object.FindObjectsOfType<spriteGo>().Length);
        // Each one landing makes the stamina icon pulse to three times its size.
        Transform icon = Find("Canvas/sprite/lightning").transform;
        float most = Most(() => icon.localScale.x, 75);
        Assert.True(most > 2.5f, "the icon grew to " + most);
        Assert.Empty(UnityEngine.Object.FindObjectsOfType<spriteGo>());
        Assert.Equal(75, GamePref.sInstance.Spirit);
        Assert.Equal("75", Find("Canvas/sprite/Text").GetComponent<Text>().text);
    }

    [Fact]
    public void TheRunsCoinsArePaidOnceOrThriceBehindAnAdAndTheLuckyButtonGoesOnToTheWheel()
    {
        GamePref.sInstance.ZuanShiMoney = "1000";
        Crash(40);
        Seconds(4.5f);
        Assert.True(Find("Canvas/gameoverend").activeSelf);
        Assert.Equal("40", Text("Canvas/gameoverend/Collect/Text"));
        Assert.Equal("120", Text("Canvas/gameoverend/CollectX3/Text"));
        Click("Canvas/gameoverend/Collect");
        Engine.Step(2);
        Assert.Equal("1040", GamePref.sInstance.ZuanShiMoney);
        Click("Canvas/gameoverend/Collect");
        Click("Canvas/gameoverend/CollectX3");
        Engine.Step(2);
        Assert.Equal("1040", GamePref.sInstance.ZuanShiMoney);

        // Three times the coins behind a rewarded ad; an ad not watched pays nothing.
        Crash(40);
        Seconds(4.5f);
        DDAd.sInstance.mTestRewardFails = true;
        Click("Canvas/gameoverend/CollectX3");
        Engine.Step(2);
        Assert.Equal("1040", GamePref.sInstance.ZuanShiMoney);
        DDAd.sInstance.mTestRewardFails = false;
        Click("Canvas/gameoverend/CollectX3");
        Engine.Step(2);
        Assert.Equal("1160", GamePref.sInstance.ZuanShiMoney);

        // With the big boss beaten and the next one due: its bookkeeping, then the wheel.
        GamePref g = GamePref.sInstance;
        g.boss_lvl = 0;
        g.boss_run = 2;
        g.bigboss_ins = 5;
        g.GuanDao = 3;
        SetF(pc, "da_bossdead", true);
        PlayerController3D.nextboss = true;
        ButtonController_Stop.dabosshp = 77;
        Click("Canvas/gameoverend/Lucky");
        Engine.Step(1);
        Assert.Equal("ZhuanPan", ActiveScene);
        Assert.Equal(0, g.GuanDao);
        Assert.Equal(77f, g.boss0_hp);
        Assert.Equal(1, g.boss_lvl);
        Assert.Equal(3, g.boss_run);
        Assert.InRange(g.bigboss_ins, 9, 13);
    }

    [Fact]
    public void TheHudShowsHpProgressCoinsLevelsLuckAndTheSettings()
    {
        GamePref.sInstance.ZuanShiMoney = "1234567";
        GamePref.sInstance.PlayerHpLevel = 1000;
        GamePref.sInstance.ZWeaponHurt = 0;
        Run(level: 2, types: new[] { 17 });
        Assert.Equal("1.2M", Text("Canvas/mymoney/Text"));
        Assert.Equal(new[] { "1", "2", "3", "4" }, Enumerable.Range(0, 4).Select(i => Text("Canvas/pass/now" + i)));
        Assert.True(Find("Canvas/pass/icom2").activeSelf);
        Assert.False(Find("Canvas/pass/icom1").activeSelf);
        PlayerPengZhuang.hp = 125.125;
        GamePref.sInstance.Council = 1234;
        Seconds(0.3f);
        Assert.Equal(0.25f, Find("Canvas/PlayerHp/hp").GetComponent<Image>().fillAmount, 3);
        Assert.Equal("1.2K", Text("Canvas/addmoney"));
        Assert.Equal("3.7K", Text("Canvas/gameoverend/CollectX3/Text"));
        Hold();
        Until(() => Passed == 2);
        Engine.Step(1);
        Assert.Equal("80%", Text("Canvas/slip/Text0"));
        Assert.Equal(0.2f, Find("Canvas/slip/bar").GetComponent<Image>().fillAmount, 3);

        // Settings: the panel pauses the run to slow motion; music and vibration switch with their sprites.
        Click("Canvas/Setting");
        Assert.True(Find("Canvas/contract").activeSelf);
        Seconds(0.4f);
        Assert.Equal(0.1f, Time.timeScale, 3);
        Click("Canvas/contract/music");
        Click("Canvas/contract/vibrate");
        Engine.Step(1);
        Assert.False(GamePref.sInstance.IsMusicPlay);
        Assert.False(GamePref.sInstance.IsVibratePlay);
        Assert.Equal("music0", Find("Canvas/contract/music").GetComponent<Image>().sprite.name);
        Assert.Equal("vibrate0", Find("Canvas/contract/vibrate").GetComponent<Image>().sprite.name);
        Assert.False(Find("BGMusic").GetComponent<AudioSource>().enabled);
        Click("Canvas/contract/music");
        Assert.Equal("music1", Find("Canvas/contract/music").GetComponent<Image>().sprite.name);
        Click("Canvas/Setting");
        Assert.False(Find("Canvas/contract").activeSelf);
        Seconds(0.4f);
        Assert.Equal(1f, Time.timeScale, 3);

        // Luck: a run that ends with coins adds 20; the arc climbs to it once the end panel is up.
        GamePref.sInstance.lucky = 30;
        GamePref.sInstance.oldlucky = 30;
        GamePref.sInstance.PlayerHpLevel = 0;
        Crash(5);
        Seconds(0.2f);
        Assert.Equal(50, GamePref.sInstance.lucky);
        Assert.Equal(0.3f, Find("Canvas/gameoverend/luck").GetComponent<Image>().fillAmount, 3);
        Seconds(6);
        Assert.Equal(50, GamePref.sInstance.oldlucky);
        Assert.Equal(GamePref.sInstance.oldlucky / 100f, Find("Canvas/gameoverend/luck").GetComponent<Image>().fillAmount, 3);
        Assert.True(Find("Canvas/gameoverend/luck/notlucky").activeSelf);

        // On a device whose locale writes a decimal comma, the coin total reads the same.
        InCulture("de-DE", () =>
        {
            Run(level: 2);
            Assert.Equal("1.2M", Text("Canvas/mymoney/Text"));
        });
    }

    [Fact]
    public void OnTheFirstRunThePromptTypesOutTheCraftCrawlsAndAClickDismissesIt()
    {
        GamePref.sInstance.PlayerHpLevel = 1000;
        Run(level: 2, seed: 1, obstacles: 30, types: new[] { 17 });
        GamePref.sInstance.IsOneFilm = true;
        PlayerPengZhuang.iswudi = true;
        Hold();
        Until(() => PlayerController3D.ishelp);
        Engine.Step(1);
        Assert.True(Find("Canvas/HelpMe").activeSelf);
        Assert.False(Find("Canvas/HelpMe/0").activeSelf);
        float z = Z;
        Engine.Step(10);
        Assert.Equal(z + 5, Z, 1);
        Hold(false);
        Seconds(1.5f);
        Assert.InRange(Text("Canvas/HelpMe/Text").Length, 20, 90);
        Assert.Equal(1f, Time.timeScale, 3);
        Seconds(1.6f);
        Assert.True(Find("Canvas/HelpMe/0").activeSelf);
        Assert.StartsWith("Black obstacles can't be broken", Text("Canvas/HelpMe/Text"));
        Click("Canvas/HelpMe");
        Assert.False(Find("Canvas/HelpMe").activeSelf);
        Assert.False(GamePref.sInstance.IsOneFilm);
        Assert.False(PlayerController3D.ishelp);
        // Back to the level's speed.
        Hold();
        Seconds(0.3f);
        z = Z;
        Engine.Step(10);
        Assert.Equal(z + 40, Z, 1);

        // A run that ends with the prompt up: the next one starts without it, at full speed.
        GamePref.sInstance.IsOneFilm = true;
        Until(() => PlayerController3D.ishelp);
        Run(level: 2);
        Seconds(0.3f);
        z = Z;
        Engine.Step(10);
        Assert.Equal(z + 40, Z, 1);
        Assert.False(Find("Canvas/HelpMe").activeSelf);
    }
}
