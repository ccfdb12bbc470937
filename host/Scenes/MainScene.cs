/*
 * Builds the main menu's first half by path: it creates the menu controller and the upgrade
 * components on their objects, links them to each other, and fills their fields with the texts,
 * images, sprites and buttons they drive. The same Xmain is shared by XMainBth, PlayInformation
 * and Xbuff, and one special component is shared by PlayInformation and Xbuff. Panel and upgrade
 * buttons are wired by index from paired arrays of paths and actions. BuildMainB must run after
 * all of this, because it reads the components and arrays set here. The panels are hidden only at
 * the very end, after BuildMainB.
 */
using DD;
using UnityEngine;
using UnityEngine.UI;

public static partial class GameScenes
{
    /// <summary>
    /// The main menu, part A: the menu controller (Xmain, XMainBth on "Canvas/BTH"), the upgrade panels
    /// (PlayInformation and special on "Canvas/Upgrades", Xbuff on "Canvas/FWeapon"), the title and the
    /// texts per language (language_main, Main_Animator on "Canvas/_main"). Shared objects made here by
    /// path, which part B finds: "Canvas/Collect" (collection panel), "Canvas/contract" (settings panel,
    /// with the switch icons "Music" and "Vibrate"), "Canvas/Film" (first-run help), "Canvas/LevelUpHelp"
    /// (tutorial step 1, with the EventPermeate) and "Canvas/ZWeapon/LevelUpHelp" (step 2), "BGMusic",
    /// "Canvas/_main/Buttons/{Music,Shop,Setting,BG_Tips}". Buttons wired here: the bottom bar, the
    /// settings button "Canvas/_main/Buttons/Setting", the start zone "Canvas/Start", the panels' rows.
    /// </summary>
    static void BuildMain()
    {
        HostTools.Basics();
        GameObject bth = HostTools.Make("Canvas/BTH");
        Xmain xm = bth.AddComponent<Xmain>();
        XMainBth xb = bth.AddComponent<XMainBth>();
        GameObject up = HostTools.Make("Canvas/Upgrades");
        PlayInformation pi = up.AddComponent<PlayInformation>();
        special sp = up.AddComponent<special>();
        Xbuff buff = HostTools.Make<Xbuff>("Canvas/FWeapon");
        // One Xmain serves all three components, so a change of state through any of them is seen
        // by the others.
        xb.xmain = pi.xmain = buff.xmain = xm;
        xb.pi = pi;
        xb.xb = buff;
        // PlayInformation and Xbuff share a single special component on "Canvas/Upgrades".
        pi.sp = buff.sp = sp;

        // title, level strip, coins, stamina
        xm.title = HostTools.Make("Canvas/_main/Title", typeof(Image));
        xm.title_sprite = HostTools.Sprites("title", 2);
        xm.levels = new Text[3];
        xm.icom = new GameObject[3];
        // Three level slots, L0 to L2, each with a Boss icon that starts hidden.
        for (int i = 0; i < 3; i++)
        {
            xm.levels[i] = HostTools.Text("Canvas/Level/L" + i);
            xm.icom[i] = HostTools.Inactive(HostTools.Make("Canvas/Level/L" + i + "/Boss", typeof(Image)));
        }
        xm.myMoney_text = HostTools.Text("Canvas/Coin/Num");
        GameObject z = HostTools.Make("Canvas/Coin/Z", typeof(ZuanShiRotate), typeof(BoxCollider));
        z.transform.position = new Vector3(-2.2f, 4.6f, 0);
        // The icon is scaled by 80 and its collider by 1/80, so the collider stays one unit on
        // each axis in the parent's space (80 × 1/80 = 1).
        z.transform.localScale = Vector3.one * 80f;
        z.GetComponent<BoxCollider>().size = Vector3.one / 80f;
        xb.Z = z;
        xm.spirit_png = HostTools.Make("Canvas/Spirit/Fill", typeof(Image));
        xm.spirit_num_text = HostTools.Text("Canvas/Spirit/Num");
        xm.spirit_time_text = HostTools.Text("Canvas/Spirit/Time");
        xm.addspirit_gb = HostTools.Button("Canvas/Spirit/Add", xm.Addspirit获取体力广告).gameObject;

        // daily income
        xm.money_png = HostTools.Make("Canvas/DayMoney/Ring", typeof(Image));
        xm.money_time = HostTools.Make("Canvas/DayMoney/Ring10", typeof(Image));
        xb.Moneytime = HostTools.Text("Canvas/DayMoney/Time");
        xb.Moneys = HostTools.Text("Canvas/DayMoney/Num");
        xb.Moneydown = HostTools.Button("Canvas/DayMoney/Collect", xb.Money日常收益按钮);
        xb.daymoney_Three_gb = HostTools.Make("Canvas/DayMoneyThree");
        xb.daymoney_text = HostTools.Text("Canvas/DayMoneyThree/Num");
        // The images of both payout buttons are kept so the language component can swap their art
        // further down.
        Image one = HostTools.Button("Canvas/DayMoneyThree/One", xb.daymoney_one一倍金币获取).GetComponent<Image>();
        Image three = HostTools.Button("Canvas/DayMoneyThree/Three", xb.daymoney_three三倍金币获取).GetComponent<Image>();

        // stamina notice and the start zone (a tap closes the open panel, or starts the game)
        xb.notspirit = HostTools.Make("Canvas/notspirit");
        xb.notspirit_text = HostTools.Text("Canvas/notspirit/Num");
        HostTools.Button("Canvas/notspirit/Ad", xb.Addspirit获取体力);
        // Both listeners run on one tap, in the order they are added: pushGame点击了开始 first, then
        // LoadGame.
        HostTools.Button("Canvas/Start", xb.pushGame点击了开始).onClick.AddListener(xb.LoadGame);
        HostTools.Button("Canvas/ENORCH", xm.ENORCH);

        // the panels, their buttons (each also marks a panel open: pushBtn) and the tips
        xm.ZWeapon = xb.ZWeapon = HostTools.Make("Canvas/ZWeapon");
        xm.FWeapon = xb.FWeapon = buff.gameObject;
        xm.Money = xb.Money = HostTools.Make("Canvas/Money");
        xm.contract = xb.settings = HostTools.Make("Canvas/contract");
        xm.Collect = xb.Collect = HostTools.Make("Canvas/Collect");
        xm.music = HostTools.Make("Canvas/contract/Music", typeof(Image));
        xm.vibrate = HostTools.Make("Canvas/contract/Vibrate", typeof(Image));
        xm.music_sprite = HostTools.Sprites("music", 2);
        xm.vibrate_sprite = HostTools.Sprites("vibrate", 2);
        xm.BGMusic = HostTools.Make<AudioSource>("BGMusic");
        // Four slots: the loop below fills 0 to 2 with the first three bottom buttons, and slot 3
        // later takes the buy button.
        xm.btn = new GameObject[4];
        string[] bar = { "ZWeapon", "FWeapon", "Money", "Collect", "Setting" };
        // Matched to bar by index, so both arrays must keep the same length and order.
        UnityEngine.Events.UnityAction[] open = { xm.ZWeapon主武器面板, xm.FWeapon副武器面板, xm.Money金币面板, xm.CollectOn图标买卖, xm.shezhi设置按钮 };
        for (int i = 0; i < bar.Length; i++)
        {
            // Indices 0 to 3 are bottom-bar buttons; index 4 is the settings button in the main
            // buttons group, e.g. i = 4 gives "Canvas/_main/Buttons/Setting".
            Button b = HostTools.Button(i < 4 ? "Canvas/Bottom/" + bar[i] : "Canvas/_main/Buttons/Setting", null);
            // The Collect button (i = 3) is not wired to pushBtn点击了按钮; every other button runs it
            // before its panel action.
            if (i != 3) b.onClick.AddListener(xm.pushBtn点击了按钮);
            b.onClick.AddListener(open[i]);
            // Only the ZWeapon, FWeapon and Money buttons go into btn; neither Collect nor Setting
            // is stored.
            if (i < 3) xm.btn[i] = b.gameObject;
        }
        // btn[0], the ZWeapon bottom button, gets an Animator and is the button the step-1 overlay
        // is pointed at in BuildMainB.
        xm.btn[0].AddComponent<Animator>();
        xm.ZWeapon_tip = HostTools.Make("Canvas/Bottom/ZWeapon/Tip");
        xm.FWeapon_tip = HostTools.Make("Canvas/Bottom/FWeapon/Tip");
        xm.Money_tip = HostTools.Make("Canvas/Bottom/Money/Tip");

        // main weapon panel: the vehicle carousel, the buy button and the upgrade rows
        xm.ZWeapon_img = HostTools.Make<Image>("Canvas/ZWeapon/Car");
        xm.ZWeapon_sprite = HostTools.Sprites("car", 2);
        xm.pv = HostTools.Make<DDPageView>("Canvas/ZWeapon/Scroll View");
        xm.pv.GetComponent<RectTransform>().sizeDelta = new Vector2(600, 400);
        // The seven car names, in the same order as the preview models listed in BuildMainB.
        foreach (string car in new[] { "Player_0", "Player_1", "Player_3", "Player_4", "Player_6", "Player_7", "Player_8" })
            HostTools.Make("Canvas/ZWeapon/Scroll View/Viewport/Content/" + car, typeof(Image));
        HostTools.Button("Canvas/ZWeapon/Left", xm.Left);
        HostTools.Button("Canvas/ZWeapon/Right", xm.Right);
        xm.left_tip = HostTools.Make("Canvas/ZWeapon/Left/Tip");
        xm.right_tip = HostTools.Make("Canvas/ZWeapon/Right/Tip");
        xm.buybtn = HostTools.Button("Canvas/ZWeapon/Buy", xm.BuyCar购买载具).gameObject;
        xm.btn[3] = xm.buybtn;
        xm.needMoney_text = HostTools.Text("Canvas/ZWeapon/Buy/Price");
        xm.buyon = HostTools.Make<ParticleSystem>("Canvas/ZWeapon/BuyFx");
        xm.panel = HostTools.Make("Canvas/ZWeapon/Panel");
        pi.ZWbuyon = HostTools.Make<ParticleSystem>("Canvas/ZWeapon/UpFx");
        pi.Mbuyon = HostTools.Make<ParticleSystem>("Canvas/Money/UpFx");
        pi.HpNotUp_img = HostTools.Make<Image>("Canvas/ZWeapon/HpNotUp");
        pi.HpNotUp_img.gameObject.AddComponent<Animator>();
        pi.HpNotUp_sp = HostTools.Sprites("hpNotUp", 2);
        // The first three rows are the main weapon's upgrades and the last two are the money
        // upgrades; ups matches them by index.
        string[] rows = { "ZWeapon/Panel/Speed", "ZWeapon/Panel/Huoli", "ZWeapon/Panel/Hp", "Money/Profit", "Money/Daily" };
        UnityEngine.Events.UnityAction[] ups = { pi.BtlSpeed主武器攻速升级按钮, pi.BtlHurt主武器火力升级按钮, pi.PlayerHp玩家生命升级按钮, pi.Profit金币价值按钮, pi.Daile日常收益按钮 };
        Text[] lv = new Text[5], num = new Text[5], cost = new Text[5];
        Image[] label = new Image[5];
        pi.btn = new GameObject[5];
        // Each row has the same layout: Label, Level, Number, an Up button and its Cost text.
        // Index i gives speed, huoli, hp, profit and daily.
        for (int i = 0; i < 5; i++)
        {
            string r = "Canvas/" + rows[i];
            label[i] = HostTools.Make<Image>(r + "/Label");
            lv[i] = HostTools.Text(r + "/Level");
            num[i] = HostTools.Text(r + "/Number");
            pi.btn[i] = HostTools.Button(r + "/Up", ups[i]).gameObject;
            cost[i] = HostTools.Text(r + "/Up/Cost");
        }
        // pi.btn[0], the speed upgrade button, gets an Animator; BuildMainB points the step-2
        // overlay at it.
        pi.btn[0].AddComponent<Animator>();
        // Spreads the row arrays over Xmain's named fields by the row order above, e.g. index 2
        // feeds the hp fields.
        xm.speed_level_text = lv[0]; xm.speed_number_text = num[0]; xm.speed_needmoney_text = cost[0];
        xm.huoli_level_text = lv[1]; xm.huoli_number_text = num[1]; xm.huoli_needmoney_text = cost[1];
        xm.hp_level_text = lv[2]; xm.hp_number_text = num[2]; xm.hp_needmoney_text = cost[2];
        xm.money_level_text = lv[3]; xm.money_number_text = num[3]; xm.money_needmoney_text = cost[3];
        xm.daymoney_level_text = lv[4]; xm.daymoney_number_text = num[4]; xm.daymoney_needmoney_text = cost[4];

        // the upgrade tutorial's pointers (the step-1 overlay passes the click on)
        xm.LevelUpHelp = HostTools.Make("Canvas/LevelUpHelp", typeof(Image), typeof(Guide));
        // Xmain and PlayInformation start out sharing the EventPermeate on the step-1 overlay;
        // BuildMainB later gives PlayInformation the one on the step-2 overlay.
        xm.ep = pi.ep = HostTools.Make<EventPermeate>("Canvas/LevelUpHelp");
        pi.LevelUpHelp = HostTools.Make("Canvas/ZWeapon/LevelUpHelp", typeof(Guide));
        xm.Film = HostTools.Make("Canvas/Film");

        // power-up panel: seven rows (level fill, cost, upgrade button, effect, name)
        string[] buffs = { "Daodan", "Huifu", "Wudi", "Jipao", "Citie", "Huoli", "Gongsu" };
        UnityEngine.Events.UnityAction[] buys = { buff.daodan导弹升级, buff.huifu恢复升级, buff.wudi无敌升级, buff.jipao机炮升级, buff.citie磁体升级, buff.huoli火力升级, buff.gongsu攻速升级 };
        Image[] fill = new Image[7];
        Text[] price = new Text[7];
        buff.btn = new GameObject[7];
        buff.buyon = new ParticleSystem[7];
        Text[] names = new Text[7];
        for (int i = 0; i < 7; i++)
        {
            string r = "Canvas/FWeapon/" + buffs[i];
            fill[i] = HostTools.Make<Image>(r + "/Level");
            price[i] = HostTools.Text(r + "/Cost");
            buff.btn[i] = HostTools.Button(r + "/Up", buys[i]).gameObject;
            buff.buyon[i] = HostTools.Make<ParticleSystem>(r + "/Fx");
            // Each name text is seeded with its row key, e.g. "Daodan"; the same texts are passed
            // to the language component as buff_name.
            names[i] = HostTools.Text(r + "/Name", buffs[i]);
        }
        // Spreads the row arrays over Xbuff's named fields in the order of buffs.
        buff.daodan_level_img = fill[0]; buff.daodan_needmoney_text = price[0];
        buff.huifu_level_img = fill[1]; buff.huifu_needmoney_text = price[1];
        buff.wudi_level_img = fill[2]; buff.wudi_needmoney_text = price[2];
        buff.jipao_level_img = fill[3]; buff.jipao_needmoney_text = price[3];
        buff.citie_level_img = fill[4]; buff.citie_needmoney_text = price[4];
        buff.huoli_level_img = fill[5]; buff.huoli_needmoney_text = price[5];
        buff.gongsu_level_img = fill[6]; buff.gongsu_needmoney_text = price[6];

        // the texts and art per language, and the title letters
        language_main lang = HostTools.Make<language_main>("Canvas/_main");
        lang.BT = HostTools.Make<Image>("Canvas/_main/gameName");
        lang.JSFJ = HostTools.Make<Image>("Canvas/ZWeapon/Buy/Label");
        // The labels are mapped by meaning, not by row order: SM takes the hp label (2), SS speed
        // (0) and HL huoli (1).
        lang.SM = label[2];
        lang.SS = label[0];
        lang.HL = label[1];
        lang.JBJZ = label[3];
        lang.RCSY = label[4];
        // Only the three main weapon rows are listed here; the two money rows go into JBDJ and
        // JBSZ.
        lang.DJ = new[] { lv[0].gameObject, lv[1].gameObject, lv[2].gameObject };
        lang.SZ = new[] { num[0].gameObject, num[1].gameObject, num[2].gameObject };
        lang.AN = new[] { pi.btn[0], pi.btn[1], pi.btn[2] };
        lang.JBDJ = new[] { lv[3].gameObject, lv[4].gameObject };
        lang.JBSZ = new[] { num[3].gameObject, num[4].gameObject };
        lang.DJLQ = HostTools.Make<Image>("Canvas/DayMoney/Collect/Label");
        lang.SBJBHQ = HostTools.Make<Image>("Canvas/DayMoneyThree/Title");
        lang.SBJBBTN = new[] { one, three };
        lang.SBJBSL = xb.daymoney_text.gameObject;
        lang.TLBZ = HostTools.Make<Image>("Canvas/notspirit/Label");
        lang.TLBZSZ = xb.notspirit_text.gameObject;
        // Fourteen card name texts, one per collection card Card0 to Card13 that BuildMainB wires
        // as buttons.
        lang.KPZ = new Text[14];
        for (int i = 0; i < 14; i++) lang.KPZ[i] = HostTools.Text("Canvas/Collect/Card" + i + "/Name");
        lang.KPFM = new[] { HostTools.Make<Image>("Canvas/Collect/Sell/Sell1"), HostTools.Make<Image>("Canvas/Collect/Sell/Sell10") };
        lang.buff_name = names;
        lang.BT_S = HostTools.Sprites("BT", 2); lang.JSFJ_S = HostTools.Sprites("JSFJ", 2);
        lang.SM_S = HostTools.Sprites("SM", 2); lang.SS_S = HostTools.Sprites("SS", 2); lang.HL_S = HostTools.Sprites("HL", 2);
        lang.JBJZ_S = HostTools.Sprites("JBJZ", 2); lang.RCSY_S = HostTools.Sprites("RCSY", 2);
        lang.DJLQ_S = HostTools.Sprites("DJLQ", 2); lang.SBJBHQ_S = HostTools.Sprites("SBJBHQ", 2);
        // SBJBBTN and KPFM load four sprites each, for their two images each; the others load two
        // for a single image.
        lang.SBJBBTN_S = HostTools.Sprites("SBJBBTN", 4); lang.TLBZ_S = HostTools.Sprites("TLBZ", 2);
        lang.KPFM_S = HostTools.Sprites("KPFM", 4);
        HostTools.Make<Main_Animator>("Canvas/_main");
        foreach (string letter in new[] { "Rolling/Happy", "Rolling/KaiXin", "Helix/Smash", "Helix/Da", "Helix/Zhan", "Rush/Zuo" })
            HostTools.Make("Canvas/_main/gameName/" + letter, typeof(Image));
        HostTools.Make("Canvas/_main/Buttons/Music", typeof(Image));
        HostTools.Make("Canvas/_main/Buttons/Shop", typeof(Image));
        HostTools.Make("Canvas/_main/Buttons/BG_Tips", typeof(CanvasGroup));
        // Both tips start fully transparent; BuildMainB hands these objects to the menu button
        // controller as tips_CN and tips_EN.
        HostTools.Make("Canvas/_main/Buttons/BG_Tips/Tips_CN", typeof(CanvasGroup)).GetComponent<CanvasGroup>().alpha = 0;
        HostTools.Make("Canvas/_main/Buttons/BG_Tips/Tips_EN", typeof(CanvasGroup)).GetComponent<CanvasGroup>().alpha = 0;

        // Must come after everything above: part B finds Xmain by type and reads xm.btn, pi.btn,
        // xm.ep, xm.LevelUpHelp and xm.levels, which would still be null if it ran earlier.
        BuildMainB();

        // Hidden last, after part B has set them up, so the menu opens with these panels, dialogs
        // and overlays closed.
        foreach (GameObject g in new[] { xm.FWeapon, xm.Money, xm.contract, xm.Collect, xb.notspirit, xb.daymoney_Three_gb,
            xm.LevelUpHelp, pi.LevelUpHelp, pi.HpNotUp_img.gameObject, xm.Film })
            HostTools.Inactive(g);
    }
}
