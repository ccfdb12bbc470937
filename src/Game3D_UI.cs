/*
 * Drives the in-level HUD and the end-of-level panels by reading shared state from
 * GamePref.sInstance and static flags on PlayerController3D, PlayerPengZhuang and
 * ButtonController_Stop, then turning it into fill amounts, texts, active states and animator
 * parameters. Start finds the player's PlayerPengZhuang, fills the level, settings, money and
 * Spirit displays once, and picks a random tip. Update runs the revive countdown, the lucky meter,
 * the win or death sequence, audio toggling, the HP bar and the chest each frame, and FixedUpdate
 * refreshes progress and level coins. The public methods are button handlers that flip settings,
 * close the chest or load the "ZhuanPan" scene.
 */
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

using DG.Tweening;

public class Game3D_UI : MonoBehaviour {
    //获取角色脚本
    public PlayerController3D pc3;

    /// <summary>
    /// Resolved in Start. The level icons, the revive panel and the countdown all read it, so Start
    /// must find the player object before they run.
    /// </summary>
    private PlayerPengZhuang ppz;

    private float stime1 = 0;

    #region 所有关于局内的UI

    [Header("进度条")]
    #region
    public GameObject slip;
    /// <summary>
    /// Filled with the fraction of the level's required obstacles that have been passed.
    /// </summary>
    public Image slip_image;
    /// <summary>
    /// Both entries always receive the same remaining-percentage text.
    /// </summary>
    public Text[] slip_text;
    #endregion

    [Header("当前关卡")]
    #region
    public GameObject pass;
    /// <summary>
    /// Four texts for the previous, current, next and next-but-one level numbers, in that order.
    /// </summary>
    public Text[] now;
    /// <summary>
    /// Markers for the previous, current and next level. Each is shown when that level is 3 or a
    /// multiple of 5.
    /// </summary>
    public GameObject[] icom;
    #endregion

    [Header("总金币")]
    #region
    public GameObject mymoney;
    public Text mymoney_text;
    #endregion

    [Header("幸运大奖")]
    #region
    public GameObject notlucky;
    /// <summary>
    /// Active only while GamePref lucky is at least 100; notlucky is active otherwise.
    /// </summary>
    public GameObject lucky;
    public Image lucky_image;
    #endregion

    [Header("本关金币")]
    #region
    public Text addmoney_text;
    #endregion

    [Header("完成100%")]
    #region
    public GameObject wingamepanel;
    #endregion

    [Header("胜利or失败")]
    #region
    public GameObject gameoverend;

    /// <summary>
    /// Every entry is deactivated when this level's Council coins are zero.
    /// </summary>
    public GameObject[] NotMoney;
    #endregion

    [Header("复活面板")]
    #region
    public GameObject resurrection;
    public Text fuhuo_time_text;
    /// <summary>
    /// Filled with slpe / 3, so it drains smoothly while the whole-second text steps down.
    /// </summary>
    public Image fuhuotimeslie;
    #endregion

    [Header("设置面板")]
    #region
    public GameObject contract;
    /// <summary>
    /// Toggled by contract设置. contract设置面板图片 copies it onto the contract panel's active state.
    /// </summary>
    internal bool ison;
    #endregion

    [Header("音乐开关")]
    #region
    public GameObject music_gb;
    /// <summary>
    /// Index 1 is shown when music is on and index 0 when it is off; vibrate_sprite uses the same
    /// order.
    /// </summary>
    public Sprite[] music_sprite;
    #endregion

    [Header("振动开关")]
    #region
    public GameObject vibrate_gb;
    public Sprite[] vibrate_sprite;
    #endregion

    [Header("结束面板获取金币")]
    #region
    public Text addmoney_one_text;
    /// <summary>
    /// Shows three times this level's Council coins, using the same K/M/S tiers.
    /// </summary>
    public Text addmoney_Thr_text;
    #endregion

    [Header("玩家生命条")]
    #region
    public GameObject playerhp_gb;
    #endregion

    [Header("所有的按钮")]
    #region
    public GameObject[] btn;
    #endregion

    [Header("体力")]
    #region
    public GameObject sprite_gb;
    public GameObject sprite_prefab;
    /// <summary>
    /// Stays 0 until the five Spirit pickups are spawned after a win, then becomes 1 so they are
    /// spawned only once per scene.
    /// </summary>
    private int count添加一次体力 = 0;
    public Image sprite_image;
    public Text sprite_text;
    #endregion

    [Header("过关提示")]
    #region
    public Text GuoGuanTip_text;
    public GameObject GuoGuanTip_gb;
    #endregion

    #endregion

    [Header("背景音乐")]
    #region
    public AudioSource BGMusic;
    public AudioSource FHMusic;
    #endregion

    /// <summary>
    /// Start indexes this array and tip_en with Random.Range(0, 10), so each must keep at least ten
    /// entries. The language is chosen separately from the index.
    /// </summary>
    private string[] tip_cn = new string[] { "Boss灭不掉？升级战机和道具", "金币不够？升级呀", "障碍一碰就死？升级战机的生命值", "黑色障碍打不碎，而且不可以碰", "击碎障碍能得到金币和道具", "看见导弹警示要躲避", "去战机库选择一辆你喜欢的战机吧", "UFO可以打爆，但它的子弹不能", "生命在于运动、饮食、休息", "无敌状态可以撞碎一切障碍" };

    private string[] tip_en = new string[] { "Can not defeat boss? Upgrade fighter and props!", "Not enough money? Upgrade income!", "Easy to die? Upgrade your life!", "Black barrier can not be broken, and touched!", "Break the colorful barrier to gain coin and prop.", "Warning to advoid.", "Select your favorite fighters in the library.", "You can break the UFO, but not its bullet.", "Life lies in exercise, diet, rest.", "Invincible state can smash all obstacles." };

    public AsyncOperation async;


    public Image hp;
    private double oldhp;

    public GameObject BX;
    public Image BXKP;
    /// <summary>
    /// Needs at least 14 sprites; index n must match the counter that case n increments in
    /// BaoXiangUI宝箱UI出现.
    /// </summary>
    public Sprite[] BXKP_S;
    /// <summary>
    /// 0 until a chest card is granted, then 1, so the reward and its counter increment happen once
    /// per scene.
    /// </summary>
    private int count获取卡牌一次 = 0;
    /// <summary>
    /// Starts at 1. MouseDownBaoXiang点击了宝箱面板 sets it to 0, which makes each Update poll for the end
    /// of the closing animation; it returns to 1 once the panel is hidden.
    /// </summary>
    private int count关闭宝箱次数 = 1;
    private bool isDownBX = false;

    /// <summary>
    /// Static, so other classes can raise it. While true, playerdead玩家死亡 skips its whole
    /// end-of-level sequence.
    /// </summary>
    public static bool isOnBaoXiang = false;


    /// <summary>
    /// Whole seconds left on the revive countdown, as shown in fuhuo_time_text.
    /// </summary>
    private float fuhuo_time = 3;
    /// <summary>
    /// Accumulates frame time until one second has passed, then resets.
    /// </summary>
    private float stime;
    /// <summary>
    /// Continuous seconds remaining. It drives the fill rather than the whole-second text.
    /// </summary>
    private float slpe = 3;
    // Use this for initialization
    void Start()
    {

     
        // The path is "Player/3DThreeCamera/<name>/<name>", using the chosen player name. If no
        // object exists at that path, GameObject.Find returns null and the GetComponent call
        // throws.
        ppz = GameObject.Find("Player/3DThreeCamera/" + GamePref.sInstance.ChooseName_Player + "/" + GamePref.sInstance.ChooseName_Player).GetComponent<PlayerPengZhuang>();
        // Must follow the ppz assignment, because now关卡 reads ppz.isdead.
        now关卡();
        contract设置面板图片();
        mymoney总金币();
        sprite体力条();

        // The Chinese tip is used only when the device language check and Xmain.isCH both pass;
        // every other case gets the English tip.
        if (DD.DDLang.IsCN_OR_TW() && Xmain.isCH)
        {
            int a = Random.Range(0, 10);
            GuoGuanTip_text.text = "友情提示：" + tip_cn[a];
        }
        else {
            int b = Random.Range(0, 10);
            GuoGuanTip_text.text = "Tip:" + tip_en[b];
        }

    }

    // Update is called once per frame
    void Update()
    {

        // resurrection复活 runs before playerdead玩家死亡. When the countdown sets
        // PlayerPengZhuang.isdeat, the end-of-level sequence therefore starts in the same frame.
        resurrection复活();
        Lucky幸运大抽奖();
        playerdead玩家死亡();
        MusicKZ声音控制();
        hp显示();
        BaoXiangUI宝箱UI出现();
    }

    /// <summary>
    /// Progress and level coins refresh at the physics rate instead of every rendered frame.
    /// </summary>
    void FixedUpdate()
    {
        slip当前进度();
        addmoney本关金币();
    }


    void BaoXiangUI宝箱UI出现() {
        // The chest opens only when it is flagged, the level is won and no card has been granted
        // yet.
        if (isOnBaoXiang && PlayerController3D.YesWinGame&& count获取卡牌一次==0) {
            BX.SetActive(true);
            count获取卡牌一次 = 1;
            // The integer overload excludes the maximum, so num is 0 to 13. For example, num 9
            // shows BXKP_S[9] and increments G1_num.
            int num = Random.Range(0,14);
            BXKP.sprite = BXKP_S[num];
            switch (num) {
                case 0:
                    GamePref.sInstance.ShouYu_num++;
                    break;
                case 1:
                    GamePref.sInstance.Ren_num++;
                    break;
                case 2:GamePref.sInstance.TuTeng_num++;
                    break;
                case 3: GamePref.sInstance.ZhongGu_num++;
                    break;
                case 4:
                    GamePref.sInstance.FengHuo_num++;
                    break;
                case 5:
                    GamePref.sInstance.YiChuan_num++;
                    break;
                case 6:
                    GamePref.sInstance.XinGe_num++;
                    break;
                case 7:
                    GamePref.sInstance.DianBao_num++;
                    break;
                case 8:
                    GamePref.sInstance.DianHuaJi_num++;
                    break;
                case 9:
                    GamePref.sInstance.G1_num++;
                    break;
                case 10:
                    GamePref.sInstance.G2_num++;
                    break;
                case 11:
                    GamePref.sInstance.G3_num++;
                    break;
                case 12:
                    GamePref.sInstance.G4_num++;
                    break;
                case 13:
                    GamePref.sInstance.G5_num++;
                    break;
            }
        }

        // Once closing is requested, the code waits until the child "BaoXiang" animator is in
        // state "BaoXiangUI3" and the state has played through. It then hides the panel and clears
        // isOnBaoXiang so the end-of-level sequence can resume.
        if (count关闭宝箱次数 == 0) {
            
            if ((BX.transform.Find("BaoXiang").GetComponent<Animator>().GetCurrentAnimatorStateInfo(0)).IsName("BaoXiangUI3") &&(BX.transform.Find("BaoXiang").GetComponent<Animator>().GetCurrentAnimatorStateInfo(0)).normalizedTime >= 1)
            {
                BX.SetActive(false);
                isDownBX = true;
                isOnBaoXiang = false;
                count关闭宝箱次数 = 1;
            }
        }
    }

    void hp显示() {
        // Current HP divided by the maximum HP for the current upgrade level. For example, 50 of
        // 200 gives 0.25; Image clamps the result to 0..1.
        hp.fillAmount = (float)PlayerPengZhuang.hp / (float)GameUpdateCenter.PlayerHp玩家Hp(GamePref.sInstance.PlayerHpLevel);

    }

    public void sprite体力条() {
        // 85 counts as a full bar. For example, Spirit 17 gives 0.2, and values above 85 clamp to
        // full.
        sprite_image.fillAmount = GamePref.sInstance.Spirit/85f;
        sprite_text.text = GamePref.sInstance.Spirit + "";
    }

    //设置面板图片
    private void contract设置面板图片()
    {
        // Re-applies both toggle sprites and the panel visibility from the current settings. Every
        // toggle handler calls this after changing a setting.
        if (GamePref.sInstance.IsMusicPlay)
            music_gb.GetComponent<Image>().sprite = music_sprite[1];
        else
            music_gb.GetComponent<Image>().sprite = music_sprite[0];
        if (GamePref.sInstance.IsVibratePlay)
            vibrate_gb.GetComponent<Image>().sprite = vibrate_sprite[1];
        else
            vibrate_gb.GetComponent<Image>().sprite = vibrate_sprite[0];
        if (ison)
            contract.SetActive(true);
        else
            contract.SetActive(false);
    }


    //当前进度
    private void slip当前进度()
    {
        // Example: 30 of 120 obstacles passed fills 0.25, and the texts show "75%".
        slip_image.fillAmount = (float)pc3.num穿过障碍数量 / (float)GamePref.sInstance.Num每关所需要生成的障碍数量;
        // Once more obstacles are passed than required, the remaining share is negative and the
        // texts show a bare "0" instead.
        if ((1 - (float)pc3.num穿过障碍数量 / (float)GamePref.sInstance.Num每关所需要生成的障碍数量) * 100 < 0) {
            slip_text[0].text = (0).ToString() ;
            slip_text[1].text = (0).ToString();
        } 
        else{
            // "f0" rounds to a whole number, so 12.5 of remaining percent shows as a whole figure
            // with no decimals.
            slip_text[0].text = (( 1- (float)pc3.num穿过障碍数量 / (float)GamePref.sInstance.Num每关所需要生成的障碍数量) * 100).ToString("f0") + "%";
            slip_text[1].text = ((1 - (float)pc3.num穿过障碍数量 / (float)GamePref.sInstance.Num每关所需要生成的障碍数量) * 100).ToString("f0") + "%";
        }
        
    }
    //当前关卡
    private void now关卡()
    {
        // At level 1 the previous-level text shows 0.
        now[0].text = (GamePref.sInstance.CurrentLevel - 1).ToString();
        now[1].text = (GamePref.sInstance.CurrentLevel).ToString();
        now[2].text = (GamePref.sInstance.CurrentLevel + 1).ToString();
        now[3].text = (GamePref.sInstance.CurrentLevel + 2).ToString();
        // Example: level 6 has previous level 5, so icom[0] shows while the player is alive. Level
        // 1 gives previous level 0, which passes the %5 test but is excluded by the nonzero check.
        if (GamePref.sInstance.CurrentLevel - 1 == 3 || (GamePref.sInstance.CurrentLevel - 1) % 5 == 0)
            if (GamePref.sInstance.CurrentLevel - 1 != 0 && ppz.isdead == false)
                icom[0].SetActive(true);
            else
                icom[0].SetActive(false);
        else
            icom[0].SetActive(false);
        // Shown when the current level is 3 or a multiple of 5 and the player is not dead.
        if (GamePref.sInstance.CurrentLevel == 3 || GamePref.sInstance.CurrentLevel % 5 == 0)
            if (ppz.isdead == false)
                icom[1].SetActive(true);
            else
                icom[1].SetActive(false);
        else
            icom[1].SetActive(false);
        // The alive check applies only to the multiple-of-5 test. At level 2 the next level is 3,
        // so icom[2] shows even after death.
        if (GamePref.sInstance.CurrentLevel + 1 == 3 || ((GamePref.sInstance.CurrentLevel + 1) % 5 == 0 && ppz.isdead == false))
            icom[2].SetActive(true);
        else
            icom[2].SetActive(false);
    }

    //本关获得金币
    public void addmoney本关金币()
    {
        // Tiers are chosen by size and the value is scaled. The letters in the format string are
        // copied literally: 2,500,000 shows "2.5M" and 1,500 shows "1.5K". The decimal separator
        // follows the current culture.
        if (GamePref.sInstance.Council >= 1000000000)
        {
            addmoney_text.text = (GamePref.sInstance.Council / 1000000000.0f).ToString("0.0S");
            addmoney_one_text.text = (GamePref.sInstance.Council / 1000000000.0f).ToString("0.0S");
        }
        else if (GamePref.sInstance.Council >= 1000000)
        {
            addmoney_text.text = (GamePref.sInstance.Council / 1000000.0f).ToString("0.0M");
            addmoney_one_text.text = (GamePref.sInstance.Council / 1000000.0f).ToString("0.0M");
        }
        else if (GamePref.sInstance.Council >= 1000)
        {
            addmoney_text.text = (GamePref.sInstance.Council / 1000.0f).ToString("0.0K");
            addmoney_one_text.text = (GamePref.sInstance.Council / 1000.0f).ToString("0.0K");
        }
        else if (GamePref.sInstance.Council < 1000)
        {
            addmoney_text.text = (GamePref.sInstance.Council).ToString();
            addmoney_one_text.text = (GamePref.sInstance.Council).ToString();

        }
        // The tier is picked from the tripled amount. For example, Council 400 shows "400" above
        // but "1.2K" here, because 1200 reaches the K tier.
        if (GamePref.sInstance.Council * 3 >= 1000000000)
        {
            addmoney_Thr_text.text = (GamePref.sInstance.Council / 1000000000.0f * 3).ToString("0.0S");
        }
        else if (GamePref.sInstance.Council * 3 >= 1000000)
        {
            addmoney_Thr_text.text = (GamePref.sInstance.Council / 1000000.0f * 3).ToString("0.0M");
        }
        else if (GamePref.sInstance.Council * 3 >= 1000)
        {
            addmoney_Thr_text.text = (GamePref.sInstance.Council / 1000.0f * 3).ToString("0.0K");
        }
        else if (GamePref.sInstance.Council * 3 < 1000)
        {
            addmoney_Thr_text.text = (GamePref.sInstance.Council * 3).ToString();
        }

    }

    //弧形进度条
    private void Lucky幸运大抽奖()
    {
        // Read every frame; the lucky meter starts counting only after this panel's clip has
        // finished.
        AnimatorStateInfo gameoverState = gameoverend.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);

        // Shows the lagging oldlucky value, not lucky itself.
        lucky_image.fillAmount = GamePref.sInstance.oldlucky / 100f;
        // After the game-over clip ends, oldlucky climbs by 1 per frame toward lucky, which
        // animates the meter. For example, going from 40 to 60 takes 20 frames. If oldlucky is
        // above lucky, it is set straight down to lucky.
        if (gameoverState.IsName("gameoverend") && gameoverState.normalizedTime >= 1)
        {
            if (GamePref.sInstance.oldlucky < GamePref.sInstance.lucky)
                GamePref.sInstance.oldlucky++;
            else if (GamePref.sInstance.oldlucky >= GamePref.sInstance.lucky)
                GamePref.sInstance.oldlucky = GamePref.sInstance.lucky;
        }

        if (GamePref.sInstance.lucky >= 100)
        {
            lucky.SetActive(true);
            notlucky.SetActive(false);
        }
        else
        {
            lucky.SetActive(false);
            notlucky.SetActive(true);
        }
    }

    //总金币
    public void mymoney总金币()
    {
        // ZuanShiMoney is a decimal string parsed in every branch; long.Parse throws if it is not
        // numeric. The upper tiers use > and the K tier uses >=, so exactly 1,000,000 shows
        // "1000.0K". Values of 999 or less, negatives included, are shown as the raw string.
        if (long.Parse(GamePref.sInstance.ZuanShiMoney) > 1000000000000000)
        {
            // The quotient is written with a dot whatever the device's locale, and appending ".00"
            // guarantees a dot exists, so the substrings keep one decimal place, e.g. 1234567
            // gives "1.2M". A whole quotient like 2.0 becomes "2.00" and shows "2.0".
            var num = (long.Parse(GamePref.sInstance.ZuanShiMoney) / 1000000000000000.0).ToString(CultureInfo.InvariantCulture) + ".00";
            mymoney_text.text = num.Substring(0, num.IndexOf(".")).Trim() + num.Substring(num.IndexOf("."), 2).Trim() + "P";
        }
        else if (long.Parse(GamePref.sInstance.ZuanShiMoney) > 1000000000000)
        {
            var num = (long.Parse(GamePref.sInstance.ZuanShiMoney) / 1000000000000.0).ToString(CultureInfo.InvariantCulture) + ".00";
            mymoney_text.text = num.Substring(0, num.IndexOf(".")).Trim() + num.Substring(num.IndexOf("."), 2).Trim() + "T";
        }
        else if (long.Parse(GamePref.sInstance.ZuanShiMoney) > 1000000000)
        {
            var num = (long.Parse(GamePref.sInstance.ZuanShiMoney) / 1000000000.0).ToString(CultureInfo.InvariantCulture) + ".00";
            mymoney_text.text = num.Substring(0, num.IndexOf(".")).Trim() + num.Substring(num.IndexOf("."), 2).Trim() + "G";
        }
        else if (long.Parse(GamePref.sInstance.ZuanShiMoney) > 1000000)
        {
            var num = (long.Parse(GamePref.sInstance.ZuanShiMoney) / 1000000.0).ToString(CultureInfo.InvariantCulture) + ".00";
            mymoney_text.text = num.Substring(0, num.IndexOf(".")).Trim() + num.Substring(num.IndexOf("."), 2).Trim() + "M";
        }
        else if (long.Parse(GamePref.sInstance.ZuanShiMoney) >= 1000)
        {
            var num = (long.Parse(GamePref.sInstance.ZuanShiMoney) / 1000.0).ToString(CultureInfo.InvariantCulture) + ".00";
            mymoney_text.text = num.Substring(0, num.IndexOf(".")).Trim() + num.Substring(num.IndexOf("."), 2).Trim() + "K";
        }
        else if (long.Parse(GamePref.sInstance.ZuanShiMoney) <= 999)
        {
            mymoney_text.text = GamePref.sInstance.ZuanShiMoney;
        }
    }

    //玩家死亡
    private void playerdead玩家死亡()
    {

        // The HP bar's "OK" parameter is set on either a win or the end flag.
        if (pc3.win || PlayerPengZhuang.isdeat)
        {
            playerhp_gb.GetComponent<Animator>().SetBool("OK", true);
        }
        // Nothing below runs while the chest is open.
        if (!isOnBaoXiang)
        {
            if (GamePref.sInstance.Council == 0)
            {
                for (int i = 0; i < NotMoney.Length; i++)
                {
                    NotMoney[i].SetActive(false);
                }
            }
            // isdeat marks the level as over, whether won or lost. The revive panel is hidden, the
            // win animations are triggered and the tip is shown.
            if (PlayerPengZhuang.isdeat)
            {
                resurrection.SetActive(false);
                sprite_gb.GetComponent<Animator>().SetBool("wingame", true);
                mymoney.GetComponent<Animator>().SetBool("wingame", true);
                GuoGuanTip_gb.SetActive(true);


                if (pc3.win)
                {
                    slip.GetComponent<Animator>().SetBool("wingame", true);

                    // Waits for the progress bar's "rate_of_progress1" clip to finish. It then
                    // spawns five pickups at the "wingame/sprite" child, each linked to this
                    // component and to the "lightning" target. DOTween moves each one over 0.2s to
                    // a random local point with x between -1 and 1, y between 1 and 1.8, and z
                    // fixed at -4.
                    if (((slip.transform.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0)).IsName("rate_of_progress1") &&(slip.transform.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0)).normalizedTime >= 1) && count添加一次体力 == 0)
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            GameObject initial = Instantiate(sprite_prefab);
                            initial.transform.position = slip.transform.Find("wingame/sprite").transform.position;
                            initial.name = "sprite";
                            initial.AddComponent<spriteGo>();
                            initial.GetComponent<spriteGo>().G3D = GetComponent<Game3D_UI>();
                            initial.GetComponent<spriteGo>().mon = sprite_gb.transform.Find("lightning").gameObject;
                            float num1 = Random.Range(-1, 1f);
                            float num2 = Random.Range(1f, 1.8f);
                            initial.transform.DOLocalMove(new Vector3(num1, num2, -4), 0.2f);
                        }
                        count添加一次体力 = 1;
                    }
                }
                else
                    slip.GetComponent<Animator>().SetBool("deadgame", true);
                pass.GetComponent<Animator>().SetBool("wingame", true);
                // Consumes the static ButtonController_Stop.btn_on flag once: it sets "yeswingame"
                // and then clears the flag.
                if (ButtonController_Stop.btn_on)
                {
                    pass.GetComponent<Animator>().SetBool("yeswingame", true);
                    ButtonController_Stop.btn_on = false;
                }
                // The game-over panel appears only after the money animation's "mymoney" clip has
                // finished. Its animator is disabled once its own clip completes, so its final
                // pose is kept.
                if ((mymoney.transform.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0)).IsName("mymoney") && (mymoney.transform.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0)).normalizedTime >= 1)
                {
                    gameoverend.SetActive(true);
                    if ((gameoverend.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0)).normalizedTime >= 1)
                    {
                        gameoverend.GetComponent<Animator>().enabled = false;
                    }
                }
            }
            else
                gameoverend.SetActive(false);
        }
    }
    //声音控制
    private void MusicKZ声音控制()
    {
        // Music on with HP above zero enables both sources, and music off disables them. Music on
        // with HP at zero or below leaves them as they were.
        if (GamePref.sInstance.IsMusicPlay && PlayerPengZhuang.hp>0)
        {
            BGMusic.GetComponent<AudioSource>().enabled = true;
            FHMusic.GetComponent<AudioSource>().enabled = true;
        }
        else if (GamePref.sInstance.IsMusicPlay == false) {
            BGMusic.GetComponent<AudioSource>().enabled = false;
            FHMusic.GetComponent<AudioSource>().enabled = false;
        }
    }

    //复活的面板
    private void resurrection复活()
    {
        // The panel shows while no revive has been used, HP is zero or below and the countdown has
        // not gone negative. Background music is muted meanwhile.
        if (ppz.FuHuoCiShu == 0 && PlayerPengZhuang.hp <= 0 && fuhuo_time >= 0)
        {
            BGMusic.volume = 0f;
            resurrection.SetActive(true);
            fuhuo_time_text.text = fuhuo_time.ToString();
            Fuhuo复活倒计时();
        }
        else {
            BGMusic.volume = 1f;
            // Once a revive has been counted, the panel is hidden; this also happens in the frame
            // after the countdown expires.
            if (ppz.FuHuoCiShu == 1) {
                resurrection.SetActive(false);
            }
          
        }
    }
    //复活的倒计时
    private void Fuhuo复活倒计时()
    {

         // For example, slpe 3 gives a full fill and 1.5 gives half.
         fuhuotimeslie.fillAmount = slpe / 3.0f;
        // The countdown pauses while ppz.onFuhuo is true.
        if (!ppz.onFuhuo)
        {
            if (fuhuo_time > 0)
            {
                stime += Time.deltaTime;
                slpe -= Time.deltaTime;
            }
            // Each full second of accumulated time lowers the displayed whole-second count by one.
            if (stime >= 1)
            {
                stime = 0;
                fuhuo_time--;
            }
        }
        
        // On expiry the level is marked over and FuHuoCiShu becomes 1. On the next frame
        // resurrection复活 takes its else branch and hides the panel.
        if (fuhuo_time == 0)
        {
            PlayerPengZhuang.isdeat = true;
            ppz.FuHuoCiShu = 1;
            
        }
    }
    /// <summary>
    /// 宝箱的面板点击了
    /// </summary>
    /// 宝箱结束
    public void MouseDownBaoXiang点击了宝箱面板()
    {
        // Starts the chest close: the "OK" parameter plays the closing animation, and
        // BaoXiangUI宝箱UI出现 then polls for its end.
        count关闭宝箱次数 = 0;
        BX.transform.Find("BaoXiang").GetComponent<Animator>().SetBool("OK", true);

    }




    //幸运大抽奖
    public void Luckybtn幸运大奖抽奖()
    {
        // The click sound plays only when music is enabled.
        if (GamePref.sInstance.IsMusicPlay)
            GamePool.SpawnButtonClick_按钮点击(this);
        // After a win with the small boss dead, 5 to 10 obstacles are added to the next required
        // count; the integer Range maximum is exclusive.
        if (PlayerController3D.YesWinGame && pc3.xiao_bossdead)
        {
            GamePref.sInstance.Num每关所需要生成的障碍数量 = GamePref.sInstance.Num每关所需要生成的障碍数量 + UnityEngine.Random.Range(5, 11);
        }
        // The scene only changes when both ButtonController_Stop counters are zero; otherwise the
        // button does nothing further.
        if (ButtonController_Stop.jisuanNum == 0 && ButtonController_Stop.jisuanNum2 == 0)
        {
            // Reads da_bossdead from the PlayerController3D on this same GameObject, not from pc3.
            if (GetComponent<PlayerController3D>().da_bossdead)
            {
                // A big-boss kill resets GuanDao, uses up one boss_run and adds 2 to 4 to
                // bigboss_ins. While runs remain, the saved dabosshp goes to a slot chosen by
                // boss_lvl: 0 to boss0, 1 to boss4, 2 to boss3 and 3 to boss5.
                GamePref.sInstance.GuanDao = 0;
                GamePref.sInstance.boss_run--;
                GamePref.sInstance.bigboss_ins += UnityEngine.Random.Range(2, 5);
                if (GamePref.sInstance.boss_run >= 0)
                {
                    switch (GamePref.sInstance.boss_lvl)
                    {
                        case 0: GamePref.sInstance.boss0_hp = (float)ButtonController_Stop.dabosshp; break;
                        case 1: GamePref.sInstance.boss4_hp = (float)ButtonController_Stop.dabosshp; break;
                        case 2: GamePref.sInstance.boss3_hp = (float)ButtonController_Stop.dabosshp; break;
                        case 3: GamePref.sInstance.boss5_hp = (float)ButtonController_Stop.dabosshp; break;
                    }
                }
                if (PlayerController3D.nextboss)
                {
                    // Advances the boss index and wraps it at the big_Boss array length. For
                    // example, with 4 bosses, level 3 becomes 0. The next boss gets a fresh
                    // boss_run of 3.
                    GamePref.sInstance.boss_lvl = (GamePref.sInstance.boss_lvl + 1) % pc3.big_Boss.Length;
                    GamePref.sInstance.bigboss_ins += UnityEngine.Random.Range(2, 5);
                    PlayerController3D.nextboss = false;
                    GamePref.sInstance.boss_run = 3;
                }
            }
            SceneManager.LoadScene("ZhuanPan");
        }
    }

    //设置的显示
    public void contract设置()
    {
        if (GamePref.sInstance.IsMusicPlay)
            GamePool.SpawnButtonClick_按钮点击(this);
        if (ison)
            ison = false;
        else
            ison = true;
        contract设置面板图片();
    }
    //音乐开关
    public void music音乐开关()
    {
        // The click check runs before the flip, so turning music off plays a click and turning it
        // on does not.
        if (GamePref.sInstance.IsMusicPlay)
            GamePool.SpawnButtonClick_按钮点击(this);
        if (GamePref.sInstance.IsMusicPlay)
        {
            GamePref.sInstance.IsMusicPlay = false;
            music_control.count = 1;
        }
        else
        {
            GamePref.sInstance.IsMusicPlay = true;
            music_control.count = 1;
        }
        contract设置面板图片();
    }
    //振动开关
    public void vibrate振动开关()
    {
        // The click sound follows the music setting, not the vibrate setting.
        if (GamePref.sInstance.IsMusicPlay)
            GamePool.SpawnButtonClick_按钮点击(this);
        if (GamePref.sInstance.IsVibratePlay)
            GamePref.sInstance.IsVibratePlay = false;
        else
            GamePref.sInstance.IsVibratePlay = true;
        contract设置面板图片();
    }
}
