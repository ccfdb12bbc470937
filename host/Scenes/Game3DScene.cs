using UnityEngine;
using UnityEngine.UI;

public static partial class GameScenes
{
    /// <summary>Where the Player (the rig that drives along the tube's z axis) starts.</summary>
    public const float RunStartZ = -500f;

    /// <summary>The run: "Player" (director, HUD logic, power-up timers) with the camera rig the craft sits under,
    /// the tube "YuanGuan" with its obstacle and pickup factories and the goal, the factories the scripts parent
    /// their spawns to, and the HUD "Canvas". Start order: PlayerController3D makes the craft, Camerrota moves it
    /// under the camera, then the rest (Game3D_UI) read it there.</summary>
    static void BuildGame3D()
    {
        Engine.SetExecutionOrder(typeof(PlayerController3D), -30);
        Engine.SetExecutionOrder(typeof(Camerrota), -20);
        HostTools.Make("EventSystem", typeof(UnityEngine.EventSystems.EventSystem));
        HostTools.Make("TouchSingle", typeof(DD.DDTouchSingle));
        HostTools.Make("ZA");
        HostTools.Make("ZiDanFactory");
        HostTools.Make("SuiKuaiFactory");

        // The tube, its factories and the goal with flags, fireworks and the win words.
        HostTools.Make("YuanGuan/GuanDao/0", typeof(MeshRenderer));
        HostTools.Make("YuanGuan/GuanDao/1", typeof(MeshRenderer));
        HostTools.Make("YuanGuan/DaoJuFactory");
        GameObject goal = HostTools.Inactive(HostTools.Make("YuanGuan/ZhangAiFactory/ZhongDian"));
        goal.transform.localPosition = new Vector3(0, 0, 100000);  // placed ahead by PlayerController3D once the level is cleared
        GameObject[] qis = new GameObject[4], huas = new GameObject[6];
        for (int i = 0; i < 4; i++) qis[i] = HostTools.Child(goal, "ZhongDian/qi" + i);
        for (int i = 0; i < 6; i++) huas[i] = HostTools.Inactive(HostTools.Child(goal, "ZhongDian/hua" + i, typeof(ParticleSystem)));
        foreach (string w in new[] { "win_CN", "win_EN" })
        {
            GameObject word = HostTools.Child(goal, "ZhongDian/" + w, typeof(ZuanShiRotate));
            word.transform.localPosition = new Vector3(0, 30, 0);
            word.GetComponent<ZuanShiRotate>().enabled = false;
        }

        // The Player rig: the camera turns about the tube axis and carries the craft, the muzzle and the effects.
        GameObject player = HostTools.Make("Player");
        player.transform.position = new Vector3(0, 0, RunStartZ);
        PlayerController3D pc = player.AddComponent<PlayerController3D>();
        Game3D_UI ui = player.AddComponent<Game3D_UI>();
        XDaoJu xdj = player.AddComponent<XDaoJu>();
        foreach (string c in new[] { "RotateTarget", "StarFactory", "endPos", "DaoJu" }) HostTools.Make("Player/" + c);
        GameObject camGo = HostTools.Make("Player/3DThreeCamera", typeof(Camera), typeof(ColorAdjustEffect), typeof(SC_shakeCamera));
        Camerrota rota = camGo.AddComponent<Camerrota>();
        HostTools.Make("Player/3DThreeCamera/fire").transform.localPosition = new Vector3(0, -23.3f, 5);
        HostTools.Make("Player/3DThreeCamera/huifu").transform.localPosition = new Vector3(0, -23.3f, 0);
        HostTools.Make("Player/3DThreeCamera/baohuzhao", typeof(MeshRenderer)).transform.localPosition = new Vector3(0, -23.3f, 0);
        HostTools.Inactive(HostTools.Make("Player/3DThreeCamera/citie")).transform.localPosition = new Vector3(0, -23.3f, 0);
        pc.missposi = new Transform[2];
        for (int i = 0; i < 2; i++)
        {
            pc.missposi[i] = HostTools.Make("Player/3DThreeCamera/miss" + i).transform;
            pc.missposi[i].localPosition = new Vector3(i * 8 - 4, -23.3f, 0);
        }
        pc.threeCamera = camGo.GetComponent<Camera>();
        pc.Yuanguanss = HostTools.Make("YuanGuan/Yuanguanss", typeof(MeshRenderer));
        pc.ChangdiYuanguan = new[] { HostTools.Make("YuanGuan/Changdi", typeof(MeshRenderer)) };
        pc.Yuanguanss_Material = new[] { new Material { name = "Yuanguan" } };
        pc.qis = qis;
        pc.huas = huas;
        pc.WinPosi = HostTools.Make("YuanGuan/WinPosi").transform;
        pc.BaoXiang = Resources.Load<GameObject>("Run/BaoXiang");
        pc.tesu特殊障碍 = new GameObject[5];
        for (int i = 0; i < 5; i++) pc.tesu特殊障碍[i] = Resources.Load<GameObject>("Run/GuTi" + i);
        pc.small_Boss = new GameObject[0];
        pc.big_Boss = new GameObject[0];
        rota.touchSingle = HostTools.Find("TouchSingle");
        rota.camear = camGo.transform;
        rota.daojuParent = HostTools.Find("Player/DaoJu");

        // The HUD.
        HostTools.Make<Canvas>("Canvas");
        foreach (string c in new[] { "uiSelf", "UIZuanFactory" }) HostTools.Make("Canvas/" + c);
        HostTools.Inactive(HostTools.Make("Canvas/Win_Chi"));
        HostTools.Inactive(HostTools.Make("Canvas/Win_Eng"));
        xdj.daoju_parent = HostTools.Make("Canvas/DaoJu").transform;
        pc.BigBoss_caution = HostTools.Inactive(HostTools.Make("Canvas/BigBoss_caution"));
        pc.HelpMe = HostTools.Inactive(HostTools.Button("Canvas/HelpMe", pc.HelpOver帮助结束).gameObject);
        HostTools.Text("Canvas/HelpMe/Text");
        HostTools.Inactive(HostTools.Make("Canvas/HelpMe/0"));
        // The coin counter the picked-up coins fly to (ZhangAiJinBi eats them there).
        GameObject zhi = HostTools.Make("Canvas/zhi", typeof(ZhangAiJinBi), typeof(BoxCollider));
        zhi.transform.localPosition = new Vector3(-210, 414.5f, 0);
        zhi.transform.localScale = Vector3.one * 65;
        zhi.GetComponent<BoxCollider>().isTrigger = true;

        ui.pc3 = pc;
        ui.hp = HostTools.Make<Image>("Canvas/PlayerHp/hp");
        HostTools.Make<hp>("Canvas/PlayerHp/hp").me = ui.hp;
        ui.playerhp_gb = Anim("Canvas/PlayerHp", "", "OK", "OK");
        ui.slip = Anim("Canvas/slip", "", "wingame", "rate_of_progress1");
        ui.slip_image = HostTools.Make<Image>("Canvas/slip/bar");
        ui.slip_text = new[] { HostTools.Text("Canvas/slip/Text0"), HostTools.Text("Canvas/slip/Text1") };
        HostTools.Make("Canvas/slip/wingame/sprite");
        ui.pass = Anim("Canvas/pass", "", "wingame", "wingame");
        ui.now = new Text[4];
        for (int i = 0; i < 4; i++) ui.now[i] = HostTools.Text("Canvas/pass/now" + i);
        ui.icom = new GameObject[3];
        for (int i = 0; i < 3; i++) ui.icom[i] = HostTools.Make("Canvas/pass/icom" + i);
        ui.mymoney = Anim("Canvas/mymoney", "", "wingame", "mymoney");
        ui.mymoney_text = HostTools.Text("Canvas/mymoney/Text");
        ui.addmoney_text = HostTools.Text("Canvas/addmoney");
        ui.sprite_gb = Anim("Canvas/sprite", "", "wingame", "wingame");
        ui.sprite_image = HostTools.Make<Image>("Canvas/sprite/fill");
        ui.sprite_text = HostTools.Text("Canvas/sprite/Text");
        GameObject lightning = HostTools.Make("Canvas/sprite/lightning", typeof(BoxCollider));
        lightning.tag = "lightning";
        lightning.transform.localPosition = new Vector3(300, 500, 0);
        lightning.GetComponent<BoxCollider>().isTrigger = true;
        ui.sprite_prefab = Resources.Load<GameObject>("Run/sprite");
        ui.GuoGuanTip_gb = HostTools.Inactive(HostTools.Make("Canvas/GuoGuanTip"));
        ui.GuoGuanTip_text = HostTools.Text("Canvas/GuoGuanTip/Text");
        ui.BGMusic = HostTools.Make<AudioSource>("BGMusic");
        HostTools.Make<music_control>("BGMusic");
        ui.FHMusic = HostTools.Make<AudioSource>("FHMusic");

        // Settings: the button opens the panel with the music and vibration switches.
        HostTools.Button("Canvas/Setting", ui.contract设置);
        ui.contract = HostTools.Make("Canvas/contract");
        ui.music_gb = HostTools.Button("Canvas/contract/music", ui.music音乐开关).gameObject;
        ui.vibrate_gb = HostTools.Button("Canvas/contract/vibrate", ui.vibrate振动开关).gameObject;
        ui.music_sprite = HostTools.Sprites("music", 2);
        ui.vibrate_sprite = HostTools.Sprites("vibrate", 2);

        // The revive panel: countdown and the revive button (PlayerPengZhuang wires it itself).
        ui.resurrection = HostTools.Inactive(HostTools.Make("Canvas/Gameover"));
        ui.fuhuo_time_text = HostTools.Text("Canvas/Gameover/GameOver/Text");
        ui.fuhuotimeslie = HostTools.Make<Image>("Canvas/Gameover/GameOver/Ring");
        HostTools.Button("Canvas/Gameover/Button", null).gameObject.AddComponent<Animator>();

        // The chest's card panel; a tap closes it.
        ui.BX = HostTools.Inactive(HostTools.Button("Canvas/BX", ui.MouseDownBaoXiang点击了宝箱面板).gameObject);
        Anim("Canvas/BX/BaoXiang", "BaoXiangUI1", "OK", "BaoXiangUI3");
        ui.BXKP = HostTools.Make<Image>("Canvas/BX/KP");
        ui.BXKP_S = HostTools.Sprites("card", 14);

        // The end of the run: payout once or three times (ButtonController_Stop), luck, and on to the wheel.
        ButtonController_Stop stop = HostTools.Make<ButtonController_Stop>("Canvas/_Stop");
        ui.gameoverend = HostTools.Inactive(Anim("Canvas/gameoverend", "gameoverend", "", ""));
        ui.lucky_image = HostTools.Make<Image>("Canvas/gameoverend/luck");
        ui.lucky = HostTools.Make("Canvas/gameoverend/luck/lucky");
        ui.notlucky = HostTools.Make("Canvas/gameoverend/luck/notlucky");
        ui.addmoney_one_text = HostTools.Text("Canvas/gameoverend/Collect/Text");
        ui.addmoney_Thr_text = HostTools.Text("Canvas/gameoverend/CollectX3/Text");
        HostTools.Button("Canvas/gameoverend/Collect", stop.Collect领取);
        HostTools.Button("Canvas/gameoverend/CollectX3", stop.CollectX3三倍领取);
        ui.NotMoney = new[] { HostTools.Make("Canvas/gameoverend/Collect/coin"), HostTools.Make("Canvas/gameoverend/CollectX3/coin") };
        HostTools.Button("Canvas/gameoverend/Lucky", ui.Luckybtn幸运大奖抽奖);
        BuildGame3DBosses();
    }

    /// <summary>An Animator at the path entering defaultState when enabled and toState on its parameter.</summary>
    static GameObject Anim(string path, string defaultState, string parameter, string toState)
    {
        Animator a = HostTools.Make<Animator>(path);
        a.defaultState = defaultState;
        if (parameter.Length > 0) a.AddTransition(parameter, toState);
        return a.gameObject;
    }
}
