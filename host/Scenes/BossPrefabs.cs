using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The bosses, their bullets, the enemy fighters, the incoming missiles and the player's power-up
/// projectiles, built as their prefabs would be; and the objects of the run's scene they need.
/// A boss's body sits on the tube wall at the craft's height (-23.3 from the axis), its root on the
/// axis, so rolling the root aims the body; the root's long trigger meets the craft 150 ahead.
/// </summary>
public static partial class GameScenes
{
    const float Wall = -23.3f;
    // The lasers' ray layers: the craft's (PlayerPengZhuang puts it on layer 8).
    const int CraftLayerMask = 1 << 8;

    static void RegisterBossPrefabs()
    {
        foreach (string fx in new[] { "boss_tip", "xiaohuohua", "LiZi/dead", "Boss/dead" })
            Engine.RegisterPrefab(fx, r => { var m = r.AddComponent<ParticleSystem>().main; m.loop = false; m.duration = 1f; });
        // The incoming missile: its body on the wall ("Daodan"); move drifts it and ends it after 3 s.
        Engine.RegisterPrefab("XFire_btl/5", r =>
        {
            r.AddComponent<move>();
            Box(HostTools.Child(r, "body"), new Vector3(6, 6, 12), false, "Daodan").transform.localPosition = new Vector3(0, Wall, 0);
        });
        Engine.RegisterPrefab("XFire_btl/boss_btl", r => { Box(r, new Vector3(4, 4, 6), false); r.AddComponent<BtlHurt>(); r.AddComponent<boss_btl>(); });
        // An enemy fighter's shot: a spread of three, the centre moved by the btl1move emeay1 adds.
        Engine.RegisterPrefab("XFire_btl/eaemy1btl", r =>
        {
            Box(r, new Vector3(3, 3, 6), false, "eaemybtl");
            Box(HostTools.Child(r, "L", typeof(btl1_moveL)), new Vector3(3, 3, 6), false, "eaemybtl");
            Box(HostTools.Child(r, "R", typeof(btl1_moveR)), new Vector3(3, 3, 6), false, "eaemybtl");
        });
        Engine.RegisterPrefab("New_Eaemy/eaemy1", r =>
        {
            Box(r, new Vector3(10, 10, 10), true).center = new Vector3(0, Wall, 0);
            r.AddComponent<emeay1move>();
            GameObject body = Box(HostTools.Child(r, "eaemy1"), new Vector3(8, 8, 8), false, "eaemy1").gameObject;
            body.transform.localPosition = new Vector3(0, Wall, 0);
            emeay1 e = body.AddComponent<emeay1>();
            e.hp_image = HpBar(r);
            e.lizi = Asset("LiZi/dead").GetComponent<ParticleSystem>();
            e.btl = Asset("XFire_btl/eaemy1btl");
        });
        // The machine gun's bullet (jipaobtldead ends it after 0.5 s) and the power-up missile.
        Engine.RegisterPrefab("XFire_btl/playbtl", r =>
        {
            r.tag = "playbtl";
            Box(r, new Vector3(2, 2, 16), true);
            r.AddComponent<Rigidbody>().useGravity = false;
            r.AddComponent<player_btl>();
            r.AddComponent<jipaobtldead>();
        });
        Engine.RegisterPrefab("XFire_btl/Playermiss", r => { r.tag = "miss"; Box(r, new Vector3(1, 1, 3), true); r.AddComponent<player_miss>(); });
        RegisterBosses();
    }

    static void RegisterBosses()
    {
        Engine.RegisterPrefab("Boss/small_boss", r =>
        {
            r.AddComponent<smallboss_move>();
            small_boss b = Body<small_boss>(r, "small_boss", "sboss", Wall);
            b.dead = Asset("Boss/dead");
            b.btlpos = new[] { At(b.gameObject, "btl0", -8, 0, -5), At(b.gameObject, "btl1", 8, 0, -5) };
            HpBar(r);
        });
        Engine.RegisterPrefab("Boss/bigboss0", r =>
        {
            r.AddComponent<bigboss_move>().attack_tip = At(r, "attack_tip", 0, Wall, -12);
            big_boss b = Body<big_boss>(r, "big_boss", "boss", Wall);
            b.dead = Asset("Boss/dead");
            b.xiaobtl = Asset("XFire_btl/boss_btl");
            HpBar(r);
        });
        Engine.RegisterPrefab("Boss/boss4_btl", r => { Box(r, new Vector3(4, 4, 6), true); r.AddComponent<BtlHurt>(); r.AddComponent<boss4_btlmove>(); });
        Engine.RegisterPrefab("Boss/boss4", r =>
        {
            r.AddComponent<Animator>();
            r.AddComponent<boss4_move>().tipPos = At(r, "tipPos", 0, Wall, -12);
            big_boss4 b = Body<big_boss4>(r, "boss", "boss", Wall);
            b.dead = Asset("Boss/dead");
            b.btlpos = At(b.gameObject, "btlpos", 0, 0, -12).transform;
            b.btl = new[] { Asset("Boss/boss4_btl"), HostTools.Inactive(At(b.gameObject, "laser", 0, 0, -12)), At(b.gameObject, "laser_end", 0, 0, -320) };
            b.LayerMask = CraftLayerMask;
            HpBar(r);
        });
        Engine.RegisterPrefab("Boss/boss3_sun", r =>
        {
            r.AddComponent<boss3_eaemy>();
            boss3_attack a = Body<boss3_attack>(r, "eaemy", "boss3_eaemy", Wall, false);
            a.mybtl = Asset("Boss/boss4_btl");
            a.jg = new[] { HostTools.Inactive(At(a.gameObject, "hatch", 0, 0, 0)), At(a.gameObject, "beam", 0, 0, -320), At(a.gameObject, "origin", 0, 0, -8) };
            a.LayerMask = CraftLayerMask;
            HpBar(a.gameObject);
        });
        Engine.RegisterPrefab("Boss/boss3", r =>
        {
            r.AddComponent<boss3_move>().mysun = Asset("Boss/boss3_sun");
            Body<boss3_hp>(r, "boss", "boss", Wall).dead = Asset("Boss/dead");
            HpBar(r);
        });
        Engine.RegisterPrefab("Boss/boss5_btl", r => { Box(r, new Vector3(6, 6, 6), true); r.AddComponent<BtlHurt>(); r.AddComponent<boss5_btlmove>(); });
        Engine.RegisterPrefab("Boss/boss5_sun", r =>
        {
            r.AddComponent<boss5_sunbtl>();
            Box(HostTools.Child(r, "boss5_sunbtl", typeof(boss5_sunbtl), typeof(BtlHurt)), new Vector3(8, 8, 8), true);
        });
        Engine.RegisterPrefab("Boss/boss5_moon", r => r.AddComponent<boss5_btlmove>().sun = Asset("Boss/boss5_sun"));
        Engine.RegisterPrefab("Boss/boss5", r =>
        {
            r.AddComponent<boss5_move>();
            boss5_attack b = Body<boss5_attack>(r, "boss", "boss", -15f);
            GameObject g = b.gameObject;
            b.btlpos = At(g, "btlpos", 0, Wall + 15f, -12);
            b.btl = Asset("Boss/boss5_btl");
            b.sanbtl = Asset("Boss/boss5_moon");
            b.zhong_tip = HostTools.Inactive(At(g, "zhong_tip", 0, 0, 0));
            b.jiguang_tip = HostTools.Inactive(At(g, "jiguang_tip", 0, 0, 0));
            b.jiguang = new[] { HostTools.Inactive(At(g, "laser", 0, Wall + 15f, -12)), At(g, "laser_end", 0, 0, -600), At(g, "laser_origin", 0, Wall + 15f, -12) };
            b.LayerMask = CraftLayerMask;
            HpBar(g);
        });
    }

    /// <summary>The bosses' part of the run's scene: the missile warnings and the spawners on
    /// "Player", the boss prefabs in PlayerController3D's inspector, the enemy bullets' parent.</summary>
    static void BuildGame3DBosses()
    {
        GameObject player = HostTools.Make("Player");
        missile m = player.GetComponent<missile>() ?? player.AddComponent<missile>();
        m.play = player.transform;
        m.images = new GameObject[8];
        m.tip = new GameObject[8];
        for (int i = 0; i < 8; i++)
        {
            GameObject icon = HostTools.Make("Canvas/Missile/icon" + i, typeof(Image), typeof(AudioSource));
            icon.AddComponent<Animator>().defaultState = "warn";
            m.images[i] = HostTools.Inactive(icon);
            m.tip[i] = HostTools.Inactive(HostTools.Make("Canvas/Missile/tip" + i, typeof(Image), typeof(Animator)));
        }
        if (player.GetComponent<eaemy_factory>() == null) player.AddComponent<eaemy_factory>();
        PlayerController3D pc = player.GetComponent<PlayerController3D>();
        GameObject small = Asset("Boss/small_boss");
        pc.small_Boss = new[] { small, small, small, small, small, small, small };
        pc.big_Boss = new[] { Asset("Boss/bigboss0"), Asset("Boss/boss4"), Asset("Boss/boss3"), Asset("Boss/boss5") };
        if (pc.BigBoss_caution == null) pc.BigBoss_caution = HostTools.Inactive(HostTools.Make("Canvas/BigBoss_caution", typeof(Image)));
        new GameObject("eaemy1btl");
    }

    static GameObject Asset(string path) { return Resources.Load<GameObject>(path); }

    static BoxCollider Box(GameObject g, Vector3 size, bool trigger, string tag = null)
    {
        BoxCollider c = g.AddComponent<BoxCollider>();
        c.size = size;
        c.isTrigger = trigger;
        if (tag != null) g.tag = tag;
        return c;
    }

    static GameObject At(GameObject parent, string name, float x, float y, float z)
    {
        GameObject g = HostTools.Child(parent, name);
        g.transform.localPosition = new Vector3(x, y, z);
        return g;
    }

    /// <summary>A body on the wall with its trigger; a boss root also gets its long trigger, which meets
    /// the craft 150 ahead.</summary>
    static T Body<T>(GameObject root, string name, string tag, float y, bool boss = true) where T : Component
    {
        if (boss) Box(root, new Vector3(80, 80, 300), true);
        GameObject body = At(root, name, 0, y, 0);
        Box(body, new Vector3(20, 20, 20), true, tag);
        return body.AddComponent<T>();
    }

    /// <summary>The hidden "hp" bar with its fill "hp/hp/Image".</summary>
    static Image HpBar(GameObject owner)
    {
        GameObject hp = HostTools.Inactive(HostTools.Child(owner, "hp"));
        return HostTools.Child(hp, "hp/Image", typeof(Image)).GetComponent<Image>();
    }
}
