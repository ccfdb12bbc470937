using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Bosses, incoming missiles, enemy fighters and the player's projectiles, in the run "XGame3D" as the
/// host builds it: the level is played with the touch held (full speed, main gun firing) and the craft
/// invincible until the boss is out.
/// </summary>
public class BossTests : GameTest
{
    readonly StringWriter log = new StringWriter();
    readonly TextWriter console = Console.Out;

    public BossTests() { Console.SetOut(log); }

    public override void Dispose()
    {
        Console.SetOut(console);
        Input.SetMouseButton(0, false);
        base.Dispose();
    }

    /// <summary>Starts the run at a level with the touch held and the craft invincible.</summary>
    static void Run(int level, int seed = 1)
    {
        GamePref.sInstance.CurrentLevel = level;
        UnityEngine.Random.InitState(seed);
        Load("XGame3D");
        PlayerPengZhuang.iswudi = true;
        Input.SetMouseButton(0, true);
    }

    static GameObject Root(string name) =>
        SceneManager.GetActiveScene().GetRootGameObjects().FirstOrDefault(g => g.name == name && g.activeInHierarchy);

    static new int Count(string name) => SceneManager.GetActiveScene().GetRootGameObjects().Count(g => g.name == name && g.activeInHierarchy);

    /// <summary>Runs frames until the condition holds (false after the time is up).</summary>
    static float PlayerZ => Find("Player").transform.position.z;

    /// <summary>Plays the level until the boss (a root named name) has met the craft and keeps pace with it.</summary>
    static GameObject Fight(string name)
    {
        GameObject boss = null;
        Assert.True(Until(() => (boss = Root(name)) != null), name + " never came");
        float last = float.MaxValue;
        Assert.True(Until(() =>
        {
            float gap = boss.transform.position.z - PlayerZ, was = last;
            last = gap;
            return Mathf.Abs(gap - was) < 0.01f;
        }), name + " never met the craft");
        return boss;
    }

    static Image Bar(GameObject owner) => owner.transform.Find("hp/hp/Image").GetComponent<Image>();

    static bool Won => Find("YuanGuan/ZhangAiFactory/ZhongDian").activeSelf && Root("BaoXiang(Clone)") != null;

    void NoExceptions() => Assert.DoesNotContain("Exception:", log.ToString());

    static boss3_eaemy[] Minions => UnityEngine.Object.FindObjectsOfType<boss3_eaemy>();

    /// <summary>The turn from roll from to roll to, between -180° and 180°.</summary>
    static float Turn(float from, float to) => ((to - from) % 360f + 540f) % 360f - 180f;

    /// <summary>Turns the camera (and the craft) to a roll by a one-frame drag of the held mouse
    /// (0.4° a pixel).</summary>
    static void Face(float roll)
    {
        float turn = Turn(Find("Player/3DThreeCamera").transform.eulerAngles.z, roll);
        Input.mousePosition += new Vector3(turn / 0.4f, 0, 0);
        Engine.Step(1);
    }

    /// <summary>Samples a value each frame for the given time.</summary>
    static void Watch(float seconds, Action sample) => Until(() => { sample(); return false; }, seconds);

    static GameObject[] Icons => Enumerable.Range(0, 8).Select(i => Find("Canvas/Missile/icon" + i)).ToArray();

    /// <summary>Runs frames of eight physics steps each (as when a slow device's frame rate drops to an
    /// eighth of the physics rate) until gone holds; how many explosions ("dead(Clone)") came meanwhile,
    /// -1 if it never held.</summary>
    static int Blasts(Func<bool> gone, float seconds)
    {
        int before = Count("dead(Clone)");
        Time.fixedDeltaTime = 0.0025f;
        try { return Until(gone, seconds) ? Count("dead(Clone)") - before : -1; }
        finally { Time.fixedDeltaTime = 0.02f; }
    }

    [Fact]
    public void SmallBossFollowsDiesSoTheLevelCanEndAndItsBulletsShowOnTheHpBar()
    {
        Run(3);
        GameObject boss = Fight("small_boss(Clone)");
        float gap = boss.transform.position.z - PlayerZ;
        Seconds(0.5f);
        Assert.Equal(gap, boss.transform.position.z - PlayerZ, 1);
        // The main gun kills it (in frames of eight physics steps): it blows up once.
        Assert.Equal(1, Blasts(() => !boss, 20f));
        Assert.Equal(0, GamePref.sInstance.GuanDao);
        Assert.True(Until(() => Won, 5f));
        NoExceptions();

        // A tougher boss (Punishment) outlives the gun long enough to aim and hit the craft: each
        // bullet takes a tenth of the boss's hp, and the craft's hp bar (hp.cs) shows what is left
        // (Game3D_UI fills the same bar: it is switched off to see hp.cs alone).
        GamePref.sInstance.Punishment = 100f;
        GamePref.sInstance.PlayerHpLevel = 999;
        Run(3, 2);
        smallboss_move move = Fight("small_boss(Clone)").GetComponent<smallboss_move>();
        Find("Player").GetComponent<Game3D_UI>().enabled = false;
        PlayerPengZhuang.iswudi = false;
        Assert.True(Until(() => PlayerPengZhuang.hp < 500, 20f), "no boss bullet hit the craft");
        Assert.Equal(250.0, PlayerPengZhuang.hp);
        Assert.Equal(0.5f, Find("Canvas/PlayerHp/hp").GetComponent<Image>().fillAmount);

        // Its sweeps turn half round from where each starts: up when its roll was below the craft's,
        // down when above (the craft turned to 90° gives both).
        PlayerPengZhuang.iswudi = true;
        Face(90f);
        int sweeps = 0;
        small_boss sboss = move.GetComponentInChildren<small_boss>();
        while (sweeps < 4 && Until(() => (int)F(move, "count攻击状态") == 1 && (int)F(move, "count记录坐标") == 1 && !(bool)F(sboss, "Overfire"), 20f))
        {
            float mz = (float)F(move, "mz"), pz = (float)F(move, "pz");
            Seconds(1f);
            float turned = Turn(mz, move.transform.eulerAngles.z);
            Assert.True(mz < pz ? turned > 20f : turned < -20f, "a sweep from " + mz + " with the craft at " + pz + " turned " + turned);
            sweeps++;
            Assert.True(Until(() => (bool)F(sboss, "Overfire"), 10f), "a sweep did not end");
        }
        Assert.True(sweeps > 0, "the boss never swept");
    }

    [Fact]
    public void BigBossAttacksDropsPowerUpsFleesKeepingItsHpThenDies()
    {
        // A fresh fight (boss_run 3): hp from the player's weapon, saved as the bar's maximum; hits
        // fill the bar down and at 70 % it flees keeping its hp, which ends the level.
        GamePref.sInstance.bigboss_ins = 6;
        GamePref.sInstance.boss_run = 3;
        Run(6);
        Assert.True(Until(() => Find("Canvas/BigBoss_caution").activeSelf));
        GameObject boss = Fight("bigboss0(Clone)");
        Assert.False(Find("Canvas/BigBoss_caution").activeSelf);
        Assert.Equal(125f, GamePref.sInstance.boss0_oldhp);
        Image bar = Bar(boss);
        Assert.True(Until(() => !boss.activeSelf, 20f), "the boss never fled");
        Assert.True(bar.transform.parent.gameObject.activeSelf);
        Assert.InRange(bar.fillAmount, 0.6f, 0.7f);
        Assert.Equal(bar.fillAmount * 125.0, ButtonController_Stop.dabosshp, 3);
        Assert.False(PlayerController3D.nextboss);
        Assert.True(Until(() => Won, 5f));

        // Next time (boss_run 0: no more flight) it starts from the kept hp. While the gun does no
        // harm it shoots, sweeps and spins (its roll visits every quarter) and drops a power-up every 5 s.
        GamePref.sInstance.boss_run = 0;
        GamePref.sInstance.boss0_hp = 20f;
        GamePref.sInstance.ZWeaponHurt = 0;
        Run(6);
        boss = Fight("bigboss0(Clone)");
        Assert.Equal(22f / 125f, Bar(boss).fillAmount, 3);
        var quarters = new HashSet<int>();
        var before = UnityEngine.Object.FindObjectsOfType<DaoJuController>().ToList();
        var drops = new HashSet<DaoJuController>();
        int shots = 0, spins = 0, turning = 0;
        float roll = boss.transform.eulerAngles.z, spunFrom = 0f;
        // A spin turns it 3° a step for a whole turn (120 steps), from where its sweep ended.
        Action spin = () =>
        {
            float was = roll;
            roll = boss.transform.eulerAngles.z;
            turning = Mathf.Abs(Mathf.Abs(Turn(was, roll)) - 3f) < 0.01f ? turning + 1 : 0;
            if (turning == 1) spunFrom = was;
            if (turning == 100) spins++;
        };
        Watch(21f, () =>
        {
            shots = Math.Max(shots, Count("boss_btl(Clone)"));
            quarters.Add((int)(boss.transform.eulerAngles.z / 90f) % 4);
            drops.UnionWith(UnityEngine.Object.FindObjectsOfType<DaoJuController>().Except(before));
            spin();
        });
        Assert.Equal(4, quarters.Count);
        Assert.InRange(drops.Count, 4, 5);
        Assert.True(shots > 0);
        // The craft turns to 90°: the next cycle aims there, sweeps ±50° round it (ending at 40°)
        // and spins a whole turn again.
        Face(90f);
        Assert.True(Until(() => { spin(); return spins == 2; }, 20f), "the second spin was cut short");
        Assert.Equal(40f, spunFrom, 0);
        // Steered onto the next drop, the craft picks it up.
        DaoJuController drop = null;
        Assert.True(Until(() => (drop = UnityEngine.Object.FindObjectsOfType<DaoJuController>().FirstOrDefault(d => d.transform.position.z > PlayerZ + 50f)) != null, 6f));
        Face(Mathf.Atan2(drop.transform.position.x, -drop.transform.position.y) * Mathf.Rad2Deg);
        Assert.True(Until(() => !drop, 3f), "the drop was never picked up");
        // The machine gun (its power-up) kills it, and it lets the next boss come.
        PlayerPengZhuang.btlfire = true;
        Assert.Equal(1, Blasts(() => !boss, 10f));
        Assert.True(PlayerController3D.nextboss);
        Assert.Equal(20f, Root("dead(Clone)").transform.localScale.x);
        Assert.True(Until(() => Won, 5f));
        NoExceptions();
    }

    [Fact]
    public void Boss4AimsSweepsAndItsLaserHurtsWhileItTouchesTheCraft()
    {
        GamePref.sInstance.bigboss_ins = 6;
        GamePref.sInstance.boss_lvl = 1;
        GamePref.sInstance.ZWeaponHurt = 0;
        GamePref.sInstance.PlayerHpLevel = 999;
        GamePref.sInstance.boss4_hp = 10f;
        Run(6);
        GameObject boss = Fight("boss4(Clone)");
        GameObject laser = boss.transform.Find("boss/laser").gameObject;
        double before = PlayerPengZhuang.hp, burnt = 0, elsewhere = 0;
        float minRoll = 0, maxRoll = 0;
        int shots = 0;
        Watch(15f, () =>
        {
            float roll = boss.transform.eulerAngles.z;
            if (roll > 180f) roll -= 360f;
            minRoll = Mathf.Min(minRoll, roll);
            maxRoll = Mathf.Max(maxRoll, roll);
            shots = Math.Max(shots, Count("boss4_btl(Clone)"));
            if (laser.activeSelf) burnt += before - PlayerPengZhuang.hp; else elsewhere += before - PlayerPengZhuang.hp;
            before = PlayerPengZhuang.hp;
        });
        Assert.True(shots > 0);
        Assert.True(maxRoll - minRoll > 80f, "no sweep");
        Assert.True(burnt > 0, "the laser never burnt the craft");
        Assert.Equal(0, elsewhere);
        // The machine gun kills it (in frames of eight physics steps): it blows up once.
        PlayerPengZhuang.btlfire = true;
        Assert.Equal(1, Blasts(() => !boss, 15f));
        NoExceptions();
    }

    [Fact]
    public void Boss3SummonsMinionsThatAttackGiveBackTheirHpAndDie()
    {
        // Its max hp is saved as boss3_oldhp, which its mover reads.
        GamePref.sInstance.bigboss_ins = 6;
        GamePref.sInstance.boss_lvl = 2;
        GamePref.sInstance.boss_run = 3;
        Run(6);
        Fight("boss3(Clone)");
        Assert.Equal(250f, GamePref.sInstance.boss3_oldhp);

        // A later fight from kept hp, the gun harmless: two minions come, shoot or burn, and after
        // 20-24 s fly back and give their hp back to the boss (seed 4: one minion rolls bullets while
        // the other turns with its laser on).
        GamePref.sInstance.boss_run = 0;
        GamePref.sInstance.boss3_hp = 200f;
        GamePref.sInstance.ZWeaponHurt = 0;
        GamePref.sInstance.PlayerHpLevel = 999;
        Run(6, 4);
        GameObject boss = Fight("boss3(Clone)");
        Image bar = Bar(boss);
        Assert.True(Until(() => Minions.Length == 2, 15f), "no minions");
        float paid = bar.fillAmount;
        Assert.True(paid < 225f / 250f);
        bool attacked = false, shotWithLaserOn = false;
        var shots = new HashSet<GameObject>();
        Assert.True(Until(() =>
        {
            attacked |= Count("boss4_btl(Clone)") > 0 || UnityEngine.Object.FindObjectsOfType<boss3_attack>().Any(a => a.jg[0].activeSelf);
            // Each turn is a laser turn or a bullet turn, whatever the other minion rolls meanwhile.
            foreach (GameObject shot in SceneManager.GetActiveScene().GetRootGameObjects().Where(g => g.name == "boss4_btl(Clone)" && shots.Add(g)))
                shotWithLaserOn |= UnityEngine.Object.FindObjectsOfType<boss3_attack>().Any(a => a.jg[0].activeSelf && (Vector2)a.transform.position == (Vector2)shot.transform.position);
            return Minions.Length == 0;
        }, 30f), "the minions never went back");
        Assert.True(attacked);
        Assert.False(shotWithLaserOn, "a minion fired a bullet with its laser on");
        Assert.True(bar.fillAmount > paid);

        // With the gun back, a minion the craft turns to dies.
        GamePref.sInstance.ZWeaponHurt = 1;
        Assert.True(Until(() => Minions.Length == 2, 15f));
        Face(Minions[0].transform.eulerAngles.z);
        Assert.True(Until(() => Minions.Length == 1, 5f), "no minion died");
        // The boss dies to the missile power-up while a minion is still out: the minion goes with it.
        GamePref.sInstance.missLevel = 10;
        PlayerPengZhuang.missfire = true;
        Assert.True(Until(() => !boss, 5f), "the boss never died");
        Seconds(0.1f);
        Assert.Empty(Minions);
        Assert.True(PlayerController3D.nextboss);
        Assert.True(Until(() => Won, 5f));
        NoExceptions();
    }

    [Fact]
    public void Boss5FiresVolleysAWarnedLaserSweepAndAMoonOfSunsThenEndsTheLevel()
    {
        GamePref.sInstance.bigboss_ins = 6;
        GamePref.sInstance.boss_lvl = 3;
        GamePref.sInstance.ZWeaponHurt = 0;
        GamePref.sInstance.PlayerHpLevel = 999;
        GamePref.sInstance.boss5_hp = 200f;
        Run(6);
        GameObject boss = Fight("boss5(Clone)");
        GameObject warning = boss.transform.Find("boss/jiguang_tip").gameObject, laser = boss.transform.Find("boss/laser").gameObject;
        int volley = 0, suns = 0;
        bool warnedFirst = false, moon = false, orbit = false, lit = false;
        double before = PlayerPengZhuang.hp, burnt = 0;
        // How long the warning was up when each laser came on.
        var warned = new List<float>();
        float warnedAt = 0f;
        Action lasers = () =>
        {
            if (!warning.activeSelf) warnedAt = Time.time;
            if (laser.activeSelf && !lit) warned.Add(Time.time - warnedAt);
            lit = laser.activeSelf;
        };
        Watch(25f, () =>
        {
            lasers();
            volley = Math.Max(volley, Count("boss5_xiaobtl"));
            if (!laser.activeSelf && warning.activeSelf && burnt == 0) warnedFirst = true;
            if (laser.activeSelf && boss.transform.eulerAngles.z != 0f) burnt += before - PlayerPengZhuang.hp;
            before = PlayerPengZhuang.hp;
            moon |= Root("boss5_zhongbtl") != null;
            suns = Math.Max(suns, Count("boss5_fsunbtl"));
            // The suns leave 60° apart and then orbit the tube's axis.
            foreach (GameObject sun in SceneManager.GetActiveScene().GetRootGameObjects().Where(g => g.name == "boss5_fsunbtl"))
                orbit |= sun.transform.eulerAngles.z % 60f > 1f && sun.transform.eulerAngles.z % 60f < 59f;
        });
        Assert.True(volley > 0);
        Assert.True(warnedFirst && burnt > 0, "no warned laser sweep");
        Assert.True(moon);
        Assert.Equal(6, suns);
        Assert.True(orbit);
        // Met at 200 of its 500 hp, it healed a tenth of its maximum on contact.
        Assert.Equal(0.5f, Bar(boss.transform.Find("boss").gameObject).fillAmount, 3);
        // The next cycle's laser is warned for its 2 s too.
        Assert.True(Until(() => { lasers(); return warned.Count == 2; }, 30f), "no second laser");
        Assert.All(warned, w => Assert.Equal(2f, w, 1));

        // Fled (fresh, boss_run 3, at 70 %) it keeps its hp; killed it lets the next boss come: either way the level ends.
        GamePref.sInstance.ZWeaponHurt = 1;
        GamePref.sInstance.boss_run = 3;
        Run(6);
        boss = Fight("boss5(Clone)");
        Assert.True(Until(() => !boss.activeSelf, 20f), "boss5 never fled");
        Assert.True(boss.transform.Find("boss/hp").gameObject.activeSelf);
        Assert.InRange(ButtonController_Stop.dabosshp, 150.0, 175.0);
        Assert.False(PlayerController3D.nextboss);
        Assert.True(Until(() => Won, 5f));
        GamePref.sInstance.boss_run = 0;
        GamePref.sInstance.boss5_hp = 10f;
        Run(6);
        boss = Fight("boss5(Clone)");
        Assert.True(Until(() => !boss, 10f), "boss5 never died");
        Assert.True(PlayerController3D.nextboss);
        Assert.True(Until(() => Won, 5f));
        // Then the first big boss comes round again.
        Assert.True(Until(() => Find("Canvas/gameoverend").activeSelf, 20f));
        Click("Canvas/gameoverend/Lucky");
        Run(GamePref.sInstance.bigboss_ins);
        Fight("bigboss0(Clone)");
        NoExceptions();
    }

    [Fact]
    public void EnemyFightersFromLevel4ComeEvery3SecondsFireAndDieUnderTheGun()
    {
        GamePref.sInstance.Num每关所需要生成的障碍数量 = 13;
        Run(2);
        Seconds(7f);
        Assert.Empty(UnityEngine.Object.FindObjectsOfType<emeay1move>());

        // Two come on level 4 while its 13 obstacles last, 3 s apart, 300 ahead, at a multiple of 45°.
        Run(4);
        var times = new List<float>();
        var fighters = new HashSet<emeay1move>();
        Assert.True(Until(() =>
        {
            foreach (emeay1move f in UnityEngine.Object.FindObjectsOfType<emeay1move>())
                if (fighters.Add(f))
                {
                    times.Add(Time.time);
                    Assert.InRange(f.transform.position.z - PlayerZ, 290f, 305f);
                    Assert.Equal(0f, Mathf.Round(f.transform.eulerAngles.z) % 45f);
                }
            return fighters.Count == 2;
        }, 10f));
        Assert.Equal(3f, times[1] - times[0], 1);
        // They fire; the craft turns to the second, the gun shows its bar, fills it down (before any
        // power-up weapon joins in) and kills it.
        Assert.True(Until(() => Root("eaemy1btl(Clone)") != null, 3f), "no fighter fired");
        emeay1move target = fighters.Last();
        Face(target.transform.eulerAngles.z);
        GameObject bar = target.transform.Find("hp").gameObject;
        Image fill = bar.transform.Find("hp/Image").GetComponent<Image>();
        bool shown = false;
        float gap = 0f;
        // It dies (in frames of eight physics steps) in one burst.
        Assert.Equal(1, Blasts(() =>
        {
            shown |= target && bar.activeSelf && fill.fillAmount > 0f && fill.fillAmount < 1f && !PlayerPengZhuang.btlfire && !PlayerPengZhuang.missfire;
            if (target) gap = target.transform.position.z - PlayerZ;
            return !target;
        }, 5f));
        Assert.True(shown);
        Assert.True(gap > 0f, "the fighter was only left behind");
        NoExceptions();
    }

    [Fact]
    public void MissilesWarnFromEightSidesAndKillUnlessInvincible()
    {
        // Off while the first-run prompt is on; shown here while a tough small boss holds the level.
        GamePref.sInstance.IsOneFilm = false;
        GamePref.sInstance.Punishment = 1000f;
        // The craft's hp outlasts the boss's bullets (2500 each), so only the missile can kill it below.
        GamePref.sInstance.PlayerHpLevel = 99999;
        Run(3);
        Fight("small_boss(Clone)");
        // A warning icon, then its missile 500 ahead, turned to the icon's side (k × 45°), then the tip.
        int k = -1;
        Assert.True(Until(() => Icons.All(i => !i.activeSelf), 8f));
        var old = SceneManager.GetActiveScene().GetRootGameObjects().Where(g => g.name == "5(Clone)").ToList();
        Assert.True(Until(() => (k = Array.FindIndex(Icons, i => i.activeSelf)) >= 0, 8f));
        GameObject missile = null;
        Assert.True(Until(() => (missile = SceneManager.GetActiveScene().GetRootGameObjects().FirstOrDefault(g => g.name == "5(Clone)" && !old.Contains(g))) != null, 1f));
        Assert.InRange(missile.transform.position.z - PlayerZ, 490f, 505f);
        Assert.Equal(45f * k, missile.transform.eulerAngles.z, 1);
        Assert.True(Until(() => Find("Canvas/Missile/tip" + k).activeSelf, 2f));
        // The craft turns to that side: invincible, it lives through the hit; the missile drifts on
        // and is gone after 3 s.
        Face(360f - 45f * k);
        float z = missile.transform.position.z;
        Assert.True(Until(() => missile.transform.position.z - PlayerZ < 0f, 3f));
        Assert.True(PlayerPengZhuang.hp > 0);
        Assert.True(missile.transform.position.z > z);
        Assert.True(Until(() => !missile, 3f));

        // Not invincible, the next missile on its side kills.
        GameObject next = null;
        Assert.True(Until(() => (next = SceneManager.GetActiveScene().GetRootGameObjects().FirstOrDefault(g => g.name == "5(Clone)" && g != missile && g.transform.position.z - PlayerZ > 100f)) != null, 10f));
        Face(360f - next.transform.eulerAngles.z);
        Assert.True(Until(() => next.transform.position.z - PlayerZ < 40f, 3f));
        PlayerPengZhuang.iswudi = false;
        Assert.True(Until(() => PlayerPengZhuang.hp <= 0, 1f), "the missile did not kill");
        // The run is over: no warning comes any more.
        Watch(8f, () => Assert.True(Icons.All(i => !i.activeSelf)));
    }

    [Fact]
    public void MissileVolleysAreHeldInSafeZonesAndStopWhenTheBossIsGone()
    {
        GamePref.sInstance.IsOneFilm = false;
        GamePref.sInstance.bigboss_ins = 6;
        GamePref.sInstance.boss0_hp = 100000f;
        Run(6);
        Fight("bigboss0(Clone)");
        // A volley: three icons in turn, two of them up at once.
        Assert.True(Until(() => Icons.Count(i => i.activeSelf) == 2, 60f), "no volley");
        // After a volley, the next one waits the 3-second round and the volley's 3-second cool-down.
        float end = 0f, gap = float.MaxValue;
        bool volley = true;
        Watch(40f, () =>
        {
            int n = Icons.Count(i => i.activeSelf);
            if (n == 0 && volley) end = Time.time;
            if (n == 2 && !volley) gap = Math.Min(gap, Time.time - end);
            volley = n == 2 || volley && n > 0;
        });
        Assert.True(gap > 6f && gap < 40f, "a volley came " + gap + " s after the one before");
        // In a safe zone (isDonFire, set while the craft is in a "GTZA" trigger) only single missiles come.
        PlayerPengZhuang.isDonFire = true;
        Engine.Step(1);
        int rounds = 0, most = 0;
        bool up = false;
        Watch(16f, () =>
        {
            PlayerPengZhuang.isDonFire = true;
            int n = Icons.Count(i => i.activeSelf);
            if (n > 0 && !up) rounds++;
            up = n > 0;
            most = Math.Max(most, n);
        });
        Assert.True(rounds >= 2);
        Assert.Equal(1, most);
        // The boss dies (to the missile power-up): no new warning comes.
        GamePref.sInstance.missLevel = 1000;
        PlayerPengZhuang.missfire = true;
        Assert.True(Until(() => Root("bigboss0(Clone)") == null, 5f));
        var shown = Icons.Where(i => i.activeSelf).ToList();
        Watch(8f, () => Assert.True(Icons.Where(i => i.activeSelf).All(shown.Contains)));
        NoExceptions();
    }

    [Fact]
    public void MachineGunBulletsLastHalfASecondAndTheyAndMissilesStopAtFixedObstacles()
    {
        // After the small boss nothing is left ahead but the chest and the goal.
        Run(3);
        GameObject boss = Fight("small_boss(Clone)");
        Assert.True(Until(() => !boss, 20f));
        PlayerPengZhuang.btlfire = true;
        GameObject bullet = null;
        Assert.True(Until(() => (bullet = Root("playbtl(Clone)")) != null, 1f));
        float born = Time.time;
        Assert.True(Until(() => !bullet, 1f));
        Assert.Equal(0.5f, Time.time - born, 1);
        PlayerPengZhuang.btlfire = false;
        Seconds(0.6f);

        // A fixed obstacle ahead: bullets and power-up missiles go back to the pool there, missiles
        // with an explosion.
        GameObject wall = new GameObject("wall", typeof(BoxCollider));
        wall.tag = "GuTi_ZA";
        wall.GetComponent<BoxCollider>().size = new Vector3(100, 100, 40);
        wall.transform.position = new Vector3(0, 0, PlayerZ + 400f);
        PlayerPengZhuang.btlfire = PlayerPengZhuang.missfire = true;
        bool stopped = false, blown = false;
        Watch(1.3f, () =>
        {
            float z = wall.transform.position.z;
            foreach (GameObject g in SceneManager.GetActiveScene().GetRootGameObjects())
            {
                if ((g.name == "playbtl(Clone)" || g.name == "Playermiss(Clone)") && g.activeSelf) Assert.True(g.transform.position.z < z + 20f, g.name + " went through");
                stopped |= g.name == "playbtl(Clone)" && !g.activeSelf;
                blown |= g.name == "dead(Clone)" && g.activeSelf && Mathf.Abs(g.transform.position.z - z) <= 25f;
            }
        });
        Assert.True(stopped && blown);
        // A bullet that hits an obstacle goes back to the pool; each time it is reused it flies its
        // half second again.
        PlayerPengZhuang.btlfire = PlayerPengZhuang.missfire = false;
        GameObject block = new GameObject("block", typeof(BoxCollider));
        block.tag = "ZhangAi";
        GameObject first = null;
        for (int i = 0; i < 8; i++)
        {
            bullet = DD.DDPool.SpawnGO(block.scene, "XFire_btl/playbtl");
            bullet.GetComponent<Rigidbody>().velocity = Vector3.zero;
            bullet.transform.position = new Vector3(0, 1000, 0);
            block.transform.position = new Vector3(0, -1000, 0);
            Assert.Same(first = first ?? bullet, bullet);
            Seconds(0.4f);
            Assert.True(bullet && bullet.activeSelf, "reused " + i + " times, it went early");
            block.transform.position = bullet.transform.position;
            Engine.Step(1);
            Assert.False(bullet.activeSelf);
        }
        NoExceptions();
    }

    [Fact]
    public void UpgradesReachingAMilestoneRaiseTheNextPrice()
    {
        GamePref.sInstance.ZuanShiMoney = "100000000";
        GamePref.sInstance.MoneyDailyLevel = 28;
        GamePref.sInstance.MoneyProfitLevel = 8;
        GamePref.sInstance.missLevel = 6;
        Load("main");
        Click("Canvas/Bottom/Money");
        Click("Canvas/Money/Daily/Up");
        Click("Canvas/Money/Profit/Up");
        Click("Canvas/Bottom/FWeapon");
        Click("Canvas/FWeapon/Daodan/Up");
        Assert.Equal(new[] { 29, 9, 7 }, new[] { GamePref.sInstance.MoneyDailyLevel, GamePref.sInstance.MoneyProfitLevel, GamePref.sInstance.missLevel });
        Assert.Equal(new[] { 10000, 3000, 200000 }, new[] { GamePref.sInstance.MoneyDaylyte, GamePref.sInstance.MoneyProfitte, GamePref.sInstance.misste });
    }
}
