/*
 * Builds the main menu's second half. It finds the Xmain that BuildMain made by type and reaches
 * PlayInformation through XMainBth, then wires the menu buttons, the settings switches, the
 * tutorial overlays, the quiz dialogs, the collection cards, the debug panel and the small
 * animations onto objects by path. Most groups pair an array of paths with an array of actions by
 * index. The tuning rows are bound by reflection, so each row key has to match a field name on
 * VIP_Management. It relies on BuildMain having filled btn, ep, LevelUpHelp and levels beforehand.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static partial class GameScenes
{
    /// <summary>
    /// The main menu, part B (runs inside BuildMain after part A): the menu buttons on "Canvas/_main/Buttons"
    /// (ButtonController_Main: music, wheel with its cooldown mask, shops, platform links, remove ads), the
    /// vehicle previews "Canvas/empty", the switches of the settings panel, the first-run help "Canvas/Film",
    /// the tutorial overlays' click pass-through, the quiz dialogs "Canvas/KePu" and the collection cards
    /// "Canvas/Collect", the debug buttons "Canvas/Debug" and the tuning panel "Canvas/VIP", and the small
    /// animations.
    /// </summary>
    static void BuildMainB()
    {
        // FindObjectOfType only finds active objects, so this depends on Canvas/BTH still being
        // active when part B runs.
        Xmain xm = Object.FindObjectOfType<Xmain>();
        PlayInformation pi = Object.FindObjectOfType<XMainBth>().pi;
        const string B = "Canvas/_main/Buttons/";

        // menu buttons (their Start pays a pending wheel reward before Xmain's shows the balance)
        Engine.SetExecutionOrder(typeof(ButtonController_Main), -10);
        ButtonController_Main bc = HostTools.Make<ButtonController_Main>("Canvas/_main/Buttons");
        HostTools.Button(B + "Music", bc.OnButtonClick_Music音乐开关);
        // The music button's "close" icon starts hidden, and so does the shop's red dot below.
        bc.close = HostTools.Inactive(HostTools.Make(B + "Music/close", typeof(Image)));
        HostTools.Button(B + "Shop", bc.OnButtonClick_Shop打开商城界面);
        bc.hongDian = HostTools.Inactive(HostTools.Make(B + "Shop/hongDian", typeof(Image)));
        bc.tips_CN = HostTools.Make(B + "BG_Tips/Tips_CN");
        bc.tips_EN = HostTools.Make(B + "BG_Tips/Tips_EN");
        // An inactive full black panel the button controller holds as panel.
        bc.panel = HostTools.Inactive(HostTools.Make("Canvas/Black", typeof(Image)));
        bc.panel.GetComponent<Image>().color = Color.black;
        HostTools.Inactive(HostTools.Make("Canvas/loadButton", typeof(Image)));
        HostTools.Button(B + "ZhuanPan", bc.OnButtonClick_ZhuanPan每4小时抽奖);
        // The wheel's cooldown mask starts fully transparent.
        HostTools.Make(B + "ZhuanPan/DescMask_Zhuan", typeof(CanvasGroup), typeof(ZhuanMaskController)).GetComponent<CanvasGroup>().alpha = 0;
        HostTools.Text(B + "ZhuanPan/DescMask_Zhuan/_Zhuan/Text");
        // Eleven link buttons matched to linked by index; the loop runs over links, so linked must
        // be at least as long.
        string[] links = { "Review", "MoreApps", "Facebook", "Share", "Twitter", "Privacy", "Terms", "IAPRules", "NoAds", "XShop", "BeiJing" };
        UnityAction[] linked = { bc.OnButtonClick_DianZan点赞, bc.OnButtonClick_APP更多APP, bc.OnButtonClick_FaceBook, bc.OnButtonClick_Share分享,
            bc.OnButtonClick_Twitter, bc.OnButtonClick_显示隐私政策, bc.OnButtonClick_显示用户协议, bc.OnButtonClick_显示IAP订阅说明,
            bc.OnButtonClick_Advert去广告, bc.LoadPlayer_ShopScene, bc.LoadBeiJing_ShopScene };
        for (int i = 0; i < links.Length; i++) HostTools.Button(B + links[i], linked[i]);
        // The seven preview models, in the same car order as the carousel in BuildMain.
        bc.playerpref = new[] { "Player_0", "Player_1", "Player_3", "Player_4", "Player_6", "Player_7", "Player_8" }
            .Select(n => HostTools.Make("Canvas/empty/" + n, typeof(MeshRenderer))).ToArray();
        HostTools.Make("Canvas/empty/ball", typeof(MeshRenderer), typeof(UIBallRotate));
        HostTools.Make<MainAI>("Canvas/_main");

        // the settings panel's switches and the background music
        HostTools.Button("Canvas/contract/Music", xm.music_btn音乐开关);
        HostTools.Button("Canvas/contract/Vibrate", xm.vibrate_btn振动开关);
        // The same "BGMusic" source BuildMain gave Xmain. It is set to loop and not to start on
        // awake, and its clip is loaded from Resources.
        AudioSource bgm = HostTools.Make<AudioSource>("BGMusic");
        bgm.playOnAwake = false;
        bgm.loop = true;
        bgm.clip = Resources.Load<AudioClip>("Music/BGMusic");
        bgm.gameObject.AddComponent<music_control>();

        // the settings button's animation (the controller plays "btn" as the panel opens, "btn-fan" as it closes)
        Animator setting = HostTools.Make<Animator>(B + "Setting");
        setting.gameObject.AddComponent<SettingAnimator>();
        // This listener comes after the ones BuildMain added to this button, so it reads
        // Xmain.contract_on as those left it.
        HostTools.Make<Button>(B + "Setting").onClick.AddListener(() => setting.Play(Xmain.contract_on ? "btn" : "btn-fan"));
        CanvasGroup settingMask = HostTools.Make<CanvasGroup>(B + "Setting/DescMask_Setting");
        // The mask is invisible and lets clicks through, so it never takes the settings button's
        // taps.
        settingMask.alpha = 0;
        settingMask.blocksRaycasts = false;

        // first-run help
        MainFilm film = HostTools.Make<MainFilm>("Canvas/Film");
        film.xmain = xm;
        HostTools.Text("Canvas/Film/Text");
        // A tap anywhere on the help screen goes to film.isBtnDown.
        HostTools.Button("Canvas/Film", film.isBtnDown);

        // the tutorial overlays pass the click on to the button they point at
        xm.ep.target = xm.btn[0];
        // Replaces the EventPermeate PlayInformation got in BuildMain with the step-2 overlay's
        // own, which targets the speed upgrade button.
        pi.ep = HostTools.Make<EventPermeate>("Canvas/ZWeapon/LevelUpHelp");
        HostTools.Make<Image>("Canvas/ZWeapon/LevelUpHelp");
        pi.ep.target = pi.btn[0];
        // Both overlays' Guide components start disabled.
        xm.LevelUpHelp.GetComponent<Guide>().enabled = false;
        pi.LevelUpHelp.GetComponent<Guide>().enabled = false;

        // science quiz dialogs and the collection cards
        XCollect xc = HostTools.Make<XCollect>("Canvas/KePu");
        xc.DH = new GameObject[2];
        for (int i = 0; i < 2; i++)
        {
            // Two quiz dialogs, KePu1 and KePu2. Each starts hidden, is a button that calls
            // OnClick点击了卡片面板, and gets an "OK" transition to its own "_Dead" state.
            xc.DH[i] = HostTools.Inactive(HostTools.Button("Canvas/KePu/KePu" + (i + 1), xc.OnClick点击了卡片面板).gameObject);
            xc.DH[i].AddComponent<Animator>().AddTransition("OK", "KePu" + (i + 1) + "_Dead");
        }
        // Three texts: KePu1's question, then KePu2's question and answer.
        xc.dialog_box = new[] { HostTools.Text("Canvas/KePu/KePu1/Question"), HostTools.Text("Canvas/KePu/KePu2/Question"), HostTools.Text("Canvas/KePu/KePu2/Answer") };
        // The fourteen card actions, matched by index to Card0 to Card13.
        UnityAction[] cards = { xc.shouyu手语按钮, xc.ren人按钮, xc.tuteng图腾按钮, xc.zhonggu钟鼓按钮, xc.fenghuo烽火按钮, xc.yizhuan驿传按钮, xc.xinge信鸽按钮,
            xc.dianbao电报按钮, xc.dianhuaji电话机, xc.G1G1按钮, xc.G2G2按钮, xc.G3G3按钮, xc.G4G4按钮, xc.G5G5按钮 };
        xc.TuBiao_text = new Text[14];
        for (int i = 0; i < 14; i++)
        {
            HostTools.Button("Canvas/Collect/Card" + i, cards[i]);
            xc.TuBiao_text[i] = HostTools.Text("Canvas/Collect/Card" + i + "/Num");
        }
        xc.sellPanle = HostTools.Inactive(HostTools.Make("Canvas/Collect/Sell"));
        sellname sell = HostTools.Make<sellname>("Canvas/Collect/Sell/Card");
        HostTools.Make<Image>("Canvas/Collect/Sell/Card");
        xc.sellname = sell;
        sell.collect = xc.gameObject;
        sell.xm = xm;
        // Fourteen card sprites, one per collection card.
        sell.I_S = HostTools.Sprites("card", 14);
        sell.HaveNum = HostTools.Text("Canvas/Collect/Sell/Num");
        // Price texts for selling one card and ten cards, in that order.
        sell.prices = new[] { HostTools.Text("Canvas/Collect/Sell/Sell1/Price"), HostTools.Text("Canvas/Collect/Sell/Sell10/Price") };
        HostTools.Button("Canvas/Collect/Sell/Sell1", sell.set卖卡片1);
        HostTools.Button("Canvas/Collect/Sell/Sell10", sell.set卖卡片10);
        HostTools.Button("Canvas/Collect/Sell/Back", xc.backPanle关闭卖面板);

        // debug buttons and the tuning panel (each row: step, current value, + and -)
        HostTools.Button("Canvas/Debug/NextLevel", xm.NextLevel);
        HostTools.Button("Canvas/Debug/NextBoss", xm.NextBoss下一个boss);
        VIP_Management vip = HostTools.Make<VIP_Management>("Canvas/VIP");
        vip.me = vip.gameObject;
        HostTools.Button("Canvas/Debug/VIP", vip.open打开面板);
        HostTools.Button("Canvas/VIP/Back", vip.back关闭面板);
        // Each key must be a public field of VIP_Management, with a second field of the same name
        // plus "Look". Otherwise GetField returns null and SetValue throws, e.g. "btl_g" needs
        // both btl_g and btl_gLook.
        string[] rows = { "movespeed", "rotationspeed", "btl_movespeed", "btl_lvl", "btl_g", "btl_b", "money_lvl", "money_g", "money_b",
            "daymoney_lvl", "daymoney_g", "daymoney_b", "playhplvl", "playhp_g", "playhp_b", "btl_hurtlvl", "btl_hurtg", "btl_hurtb" };
        UnityAction[] adds = { vip.movespeed加_移动速度, vip.rotationspeed加_旋转速度, vip.btl_加移动速度, vip.btl_lvl加速度等级, vip.btl_g加子弹速度固值,
            vip.btl_b加子弹速度变值, vip.money_lvl加金币价值等级, vip.money_g加金币价值固值, vip.money_b加金币价值变值, vip.daymoney_lvl加日常收益等级,
            vip.daymoney_g加日常收益固值, vip.daymoney_b加日常收益的变值, vip.playhp_lvl加玩家生命等级, vip.playhp_g加玩家生命固值, vip.playhp_b加玩家生命变值,
            vip.btl_hurtlvl加子弹火力等级, vip.btl_hurtg加子弹火力固值, vip.btl_hurtb加子弹火力变值 };
        UnityAction[] subs = { vip.movespeed减_移动速度, vip.rotationspeed减_旋转速度, vip.btl_减移动速度, vip.btl_lvl减速度等级, vip.btl_g减子弹速度固值,
            vip.btl_b减子弹速度变值, vip.money_lvl减金币价值等级, vip.money_g减金币价值固值, vip.money_b减金币价值变值, vip.daymoney_lvl减日常收益等级,
            vip.daymoney_g减日常收益固值, vip.daymoney_b减日常收益的变值, vip.playhp_lvl减玩家生命等级, vip.playhp_g减玩家生命固值, vip.playhp_b减玩家生命变值,
            vip.btl_hurtlvl减子弹火力等级, vip.btl_hurtg减子弹火力固值, vip.btl_hurtb减子弹火力变值 };
        for (int i = 0; i < rows.Length; i++)
        {
            string r = "Canvas/VIP/" + rows[i];
            // The step text starts at "1".
            typeof(VIP_Management).GetField(rows[i]).SetValue(vip, HostTools.Text(r + "/Step", "1"));
            typeof(VIP_Management).GetField(rows[i] + "Look").SetValue(vip, HostTools.Text(r + "/Look"));
            HostTools.Button(r + "/Add", adds[i]);
            HostTools.Button(r + "/Sub", subs[i]);
        }
        // The tuning panel starts hidden; the debug VIP button opens it.
        HostTools.Inactive(vip.gameObject);

        // small animations: the level strip's previous level, the power-up icons, the coin icon and its burst
        HostTools.Make<hideZero>("Canvas/Level").UP = xm.levels[0].gameObject;
        HostTools.Make<mainUIBuffRotation>("Canvas/FWeapon/Jipao/Icon/jipao");
        HostTools.Make<mainUIBuffRotation>("Canvas/FWeapon/Daodan/Icon/daodan");
        HostTools.Make<ZuanShiRotate>("Canvas/Text/ZuanShi");
        MainZuanBoom boom = HostTools.Make<MainZuanBoom>("Canvas/Text/Boom");
        // Eight burst pieces named "0" to "7", each with an Image and a Rigidbody, all hidden at
        // the start.
        boom.objs = Enumerable.Range(0, 8).Select(i => HostTools.Inactive(HostTools.Make("Canvas/Text/Boom/" + i, typeof(Image), typeof(Rigidbody)))).ToArray();
    }
}
