/*
 * Runs one level of a forward-scrolling tunnel shooter from the rig this component sits on. Start
 * builds the chosen player model, looks up scene objects and, on a first run, lays three
 * obstacles; after that Update drives the help panel, time scale, forward motion, obstacle and
 * diamond spawning, enemies, bosses and the finish, while FixedUpdate fires the main gun, missiles
 * and machine gun. Obstacles are placed at a spawn point, creatQiDian, that steps along z after
 * each placement, and are counted in total生成障碍数量 against GamePref.sInstance.Num每关所需要生成的障碍数量. Once
 * that quota has been both spawned and passed (num穿过障碍数量, which this class reads but never
 * raises), boss and finish placement begin; coming within 60 units of the finish marker latches
 * win and starts the win sequence. Much state is shared through GamePref.sInstance and static
 * flags on PlayerPengZhuang.
 */
using DD;
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PlayerController3D : MonoBehaviour
{
    /// <summary>
    /// Static, so it is shared by every instance; this class only clears it after spending a queued
    /// spawn in ZhangAi_Daoju_ins.
    /// </summary>
    internal static bool isCreat = false;
    public Camera threeCamera;
    /// <summary>
    /// Forward step per frame, multiplied by Time.timeScale in MoveForward向前移动. The help panel
    /// lowers it to 0.5, and bossdead raises it to 10 on ordinary levels or 5 on boss levels for
    /// the final stretch.
    /// </summary>
    internal float moveSpeed;
    int boliRandom;
    /// <summary>
    /// The -200 here is replaced in BL变量初始化 by a value from 80 to 120, and DistanceOffset then pins
    /// it to 100 before it is used.
    /// </summary>
    float distanceOffset = -200;
    Vector3 chushiVe = new Vector3();
    /// <summary>
    /// Raised by one for each obstacle placed by ZA障碍 and once for each set piece placed by
    /// GutiZhangai; compared with the level quota to stop spawning and to unlock the boss and
    /// finish logic.
    /// </summary>
    int total生成障碍数量;
    /// <summary>
    /// Spawn point for obstacles and set pieces. Only its z is read, and DistanceOffset moves it
    /// forward after each placement.
    /// </summary>
    Vector3 creatQiDian = new Vector3(0.256f, 19.9f, -200f);
    Vector3 startPos = new Vector3(0, -27, 2);
    bool isAttack = true;
    /// <summary>
    /// While true, MoveForward向前移动 holds the rig still, queued obstacle spawns wait, and
    /// State_controller keeps time at full speed regardless of touch.
    /// </summary>
    internal bool isPengZhangAi;
    internal GameObject player;
    GameObject fire;
    GameObject touchSingle;
    GameObject playerRotateTarget;
    GameObject djFactory;
    GameObject zaFactory;
    GameObject yuanguan;
    GameObject starFactory;
    GameObject win字体;
    Color[] colors;
    public static bool YesWinGame;
    Vector3 changeColorPos_01;
    Vector3 changeColorPos_02;
    float twoPosDistance;
    GameObject zhongdian;
    FogVolume fog;
    FogVolume fog2;
    FogVolume fog3;
    FogVolume fog4;
    Slider slider;
    GameObject endpos;
    int color_a = 0;
    int color_b = 0;

    /// <summary>
    /// Set by Change每次开始随机改变材质 on runs after the first; it keeps the rig and the main gun idle
    /// until LateUpdate sees the first press, which clears it.
    /// </summary>
    bool isDownToStart = false;

    public GameObject[] qis;
    GameObject win_CN;
    GameObject win_EN;
    public GameObject[] huas;
    public GameObject daojuParent;
    public GameObject quan;

    bool is第二关障碍是否不可碎 = false;

    public GameObject[] ChangdiYuanguan;
    public GameObject Yuanguanss;
    public Material[] Yuanguanss_Material;

    public GameObject jipaobtlPos;

    /// <summary>
    /// Quarter-turn roll angles from which GutiZhangai picks a set piece's rotation about z.
    /// </summary>
    int[] rota_z = new int[]
    {
        0,90,180,-90
    };

    int daojushu;
    /// <summary>
    /// Eight roll angles 45 degrees apart; single-piece obstacles draw one at random so they meet
    /// the player at different angles around the tube.
    /// </summary>
    Vector3[] ZA_Rota = new Vector3[8] {
        new Vector3(0,0,0),
        new Vector3(0,0,45),
        new Vector3(0,0,90),
        new Vector3(0,0,135),
        new Vector3(0,0,180),
        new Vector3(0,0,225),
        new Vector3(0,0,270),
        new Vector3(0,0,315),
    };

    /// <summary>
    /// True while a special set piece is active. It blocks the pre-spawn in Start and enemy spawns
    /// in eaemy_ins, and ZhangAi_Daoju_ins clears it whenever PlayerPengZhuang.guoguan is true.
    /// </summary>
    public bool IsTesu = false;
    /// <summary>
    /// Count of obstacles waiting to be spawned; ZhangAi_Daoju_ins spends one per frame while the
    /// rig has not crashed and the quota is not yet filled.
    /// </summary>
    internal int zhangai_ins = 0;
    int xianzaishengchengde = 0;
    bool JieSuo_Zhangai = false;
    [Header("特殊障碍预制体")]
    public GameObject[] tesu特殊障碍;

    eaemy_factory ef;



    /// <summary>
    /// Reference z for the final stretch. bossdead and ifbossdead measure this rig's distance past
    /// it, and bossdead ignores it while it is still 0.
    /// </summary>
    internal float lastPos_Z;
    public static bool ishelp = false;

    /// <summary>
    /// Obstacles passed so far; compared with the quota to start bosses, stop diamonds and enemies,
    /// and place the finish.
    /// </summary>
    internal int num穿过障碍数量 = 0;
    int count进程 = 0;
    float starTime = 0f;
    /// <summary>
    /// Missile volley counter starting at 1; miss_ins fires while it is below 4, so one missile
    /// pickup gives three volleys.
    /// </summary>
    int missnum = 1;

    [Header("帮助面板")]
    public GameObject HelpMe;
    int count提示字体;
    float HelpStime;
    bool HelpOver;
    internal bool YesLast;
    float JinBi_insTime;

    private void Awake()
    {
        // Reads the base speed once here; the help panel and the final stretch overwrite moveSpeed
        // later, and HelpOver帮助结束 restores this value.
        moveSpeed = GamePref.sInstance.movespeed;
        // Integer Range excludes its upper bound, so nums is 4 to 7; TotalCreat tries a special
        // set piece whenever the spawn count is a multiple of it.
        nums = UnityEngine.Random.Range(4, 8);

        ef = GetComponent<eaemy_factory>();
        //关卡障碍总数量
        if (GamePref.sInstance.CurrentLevel % 5 == 0)
        {
            // On every fifth level the quota shrinks by 1 to 5 obstacles; for example a quota of
            // 30 on level 10 becomes 25 to 29.
            GamePref.sInstance.Num每关所需要生成的障碍数量 -= UnityEngine.Random.Range(1, 6);
        }
        // Floors the quota at 10, so later checks such as quota - 10 and quota - 3 never go below
        // 0.
        GamePref.sInstance.Num每关所需要生成的障碍数量 = Mathf.Clamp(GamePref.sInstance.Num每关所需要生成的障碍数量, 10, 99999);
        int mode = UnityEngine.Random.Range(0, 1);
        Yuanguanss.GetComponent<MeshRenderer>().material = Yuanguanss_Material[mode];
        // Puts the same material on each ChangdiYuanguan renderer as on Yuanguanss so every tube
        // section matches.
        for (int i = 0; i < ChangdiYuanguan.Length; i++)
        {
            ChangdiYuanguan[i].GetComponent<MeshRenderer>().material = Yuanguanss_Material[mode];
        }
    }
    void Start()
    {
        // Adds one to science_num on each level start.
        GamePref.sInstance.science_num += 1;
        // Order matters: PlayerPre_Init creates player, which BL变量初始化 reads for chushiVe and
        // YuanZhou轨迹参数Init reads for its angles and rigidbody.
        PlayerPre_Init();
        BL变量初始化();
        YuanZhou轨迹参数Init();

        // On a first run with no special set piece, three obstacles are laid ahead at once; later
        // runs wait for the first press in LateUpdate and spawn there.
        if (GamePref.sInstance.Num不死亡穿过关卡数量 == 0 && !IsTesu)
        {
            for (int i = 0; i < 3; i++)
            {
                TotalCreat(true);
            }
        }
        JieSuo_Zhangai = false;
        ishelp = false;
        zidanup = zidan + 1;

    }


    #region BL变量初始化
    /// <summary>
    /// Resets the level counters and finds the scene objects used elsewhere by path; transform.Find
    /// or GameObject.Find returning null here makes the following .gameObject or .transform access
    /// throw.
    /// </summary>
    void BL变量初始化()
    {
        total生成障碍数量 = 0;
        count进程 = 0;
        starTime = 0;
        isDownToStart = false;
        playerRotateTarget = transform.Find("RotateTarget").gameObject;
        fire = GameObject.Find("Player/3DThreeCamera/fire");
        zaFactory = GameObject.Find("YuanGuan/ZhangAiFactory").gameObject;
        djFactory = GameObject.Find("YuanGuan/DaoJuFactory").gameObject;
        yuanguan = GameObject.Find("YuanGuan");
        zhongdian = zaFactory.transform.Find("ZhongDian").gameObject;
        win_CN = zhongdian.transform.Find("ZhongDian/win_CN").gameObject;
        win_EN = zhongdian.transform.Find("ZhongDian/win_EN").gameObject;
        // The Chinese banner is chosen only when the language check passes and Xmain.isCH is set;
        // every other case uses the English one. The same three-way choice recurs in the help text
        // and the win banner.
        if (DD.DDLang.IsCN_OR_TW())
        {
            if (Xmain.isCH)
            {
                win字体 = DD.DDTransform.ddexFindDescendantGO(gameObject.scene, "Canvas/Win_Chi");
            }
            else
            {
                win字体 = DD.DDTransform.ddexFindDescendantGO(gameObject.scene, "Canvas/Win_Eng");
            }
        }
        else
        {
            win字体 = DD.DDTransform.ddexFindDescendantGO(gameObject.scene, "Canvas/Win_Eng");
        }

        starFactory = transform.Find("StarFactory").gameObject;
        endpos = transform.Find("endPos").gameObject;
        chushiVe = player.transform.position;
        isPengZhangAi = false;
        touchSingle = GameObject.Find("TouchSingle");
        // Each touch callback records the touch's screen x in newPos and returns true.
        touchSingle.GetComponent<DDTouchSingle>().AddCallback(delegate (DDTouch touch)
        {

            newPos = touch.Position.x;
            return true;

        });
        // Palette shared by the tube tint in Change每次开始随机改变材质 and the particle colour picked by
        // color_b.
        colors = new Color[] {
        new Color(0.98039216f, 0.54901963f, 0.39215687f,1),
        new Color(0.39215687f, 0.84313726f, 0.98039216f,1),
         new Color(0.39215687f, 0.47058824f, 0.5882353f,1),
         new Color(0.078431375f, 0.078431375f, 0.19607843f,1),
         new Color(0.13725491f, 0.13725491f, 0.13725491f,1),
        new Color(0.43137255f, 0.039215688f, 0.3137255f,1),
        new Color(0.09803922f, 0.25490198f, 0.019607844f,1)
        };

        // Draws 0 to 6; on this first call RandomBuTong随机不同的数字 also excludes 0, since its last
        // value starts at 0.
        color_b = RandomBuTong随机不同的数字(7);

        // Integer Range excludes the upper bound, giving 80 to 120.
        distanceOffset = UnityEngine.Random.Range(80, 121);

        Change每次开始随机改变材质();
        Setting每一关的材质();


    }

    /// <summary>
    /// Draws among indices 0–27 until it hits a locked one; with none left locked it unlocks nothing.
    /// </summary>
    void JieSuo障碍解锁()
    {
        if (!GamePref.sInstance.ZA是否解锁.ContainsValue(false)) return;
        int zanAi = UnityEngine.Random.Range(0, 28);
        while (GamePref.sInstance.ZA是否解锁[zanAi] == true)
        {
            zanAi = UnityEngine.Random.Range(0, 28);
        }
        // Marks the drawn index as unlocked, appends it to index已解锁障碍物 and persists the change
        // through CunChu_ZA and SettingZA.
        GamePref.sInstance.ZA是否解锁[zanAi] = true;
        GamePref.sInstance.index已解锁障碍物.Add(zanAi);
        GamePref.sInstance.CunChu_ZA();
        GamePref.sInstance.SettingZA(zanAi.ToString(), 1);
    }

    /// <summary>
    /// On a first run (Num不死亡穿过关卡数量 is 0) nothing changes. Otherwise it stops the player's trail
    /// spawning, tints every tube renderer with one random palette colour, and sets isDownToStart
    /// so the run waits for a press.
    /// </summary>
    void Change每次开始随机改变材质()
    {
        MeshRenderer[] all材质 = yuanguan.transform.Find("GuanDao").GetComponentsInChildren<MeshRenderer>();
        if (GamePref.sInstance.Num不死亡穿过关卡数量 == 0)
        {
        }
        else
        {
            player.transform.GetChild(0).GetComponent<PlayerPengZhuang>().isCanCreat小尾巴 = false;
            int color_a = UnityEngine.Random.Range(0, colors.Length);
            foreach (MeshRenderer n in all材质)
            {
                // Renderer.material gives each renderer its own material instance, so the tint
                // does not touch the shared asset.
                n.material.color = colors[color_a];
            }
            isDownToStart = true;
            int index = 0;
            int LastIndex = GamePref.sInstance.index已解锁障碍物[GamePref.sInstance.index已解锁障碍物.Count - 1];
            if (GamePref.sInstance.CurrentLevel % 3 == 1)
            {
                if (LastIndex == 25 || LastIndex == 26 || LastIndex == 27 || LastIndex == 37)
                {
                    if (DD.DDLang.IsCN_OR_TW())
                    {
                        if (Xmain.isCH)
                        {
                            index = 6;
                        }
                        else
                        {
                            index = 7;
                        }
                    }
                    else
                    {
                        index = 7;
                    }

                }
                else
                {
                    if (DD.DDLang.IsCN_OR_TW())
                    {
                        if (Xmain.isCH)
                        {
                            index = 4;
                        }
                        else
                        {
                            index = 5;
                        }
                    }
                    else
                    {
                        index = 5;
                    }
                }

            }
            else if (GamePref.sInstance.CurrentLevel % 3 == 2)
            {
                int cq = UnityEngine.Random.Range(0, 2);
                if (DD.DDLang.IsCN_OR_TW())
                {
                    if (Xmain.isCH)
                    {
                        if (cq == 0)
                        {
                            index = 0;
                        }
                        else
                        {
                            index = 2;
                        }
                    }
                    else
                    {
                        if (cq == 0)
                        {
                            index = 1;
                        }
                        else
                        {
                            index = 3;
                        }
                    }
                }
                else
                {
                    if (cq == 0)
                    {
                        index = 1;
                    }
                    else
                    {
                        index = 3;
                    }
                }
            }
            else
            {
                if (LastIndex == 25 || LastIndex == 26 || LastIndex == 27 || LastIndex == 37 || LastIndex == 5 || LastIndex == 7 || LastIndex == 10)
                {
                    int cq = UnityEngine.Random.Range(0, 2);
                    if (DD.DDLang.IsCN_OR_TW())
                    {
                        if (Xmain.isCH)
                        {
                            if (cq == 0)
                            {
                                index = 0;
                            }
                            else
                            {
                                index = 2;
                            }
                        }
                        else
                        {
                            if (cq == 0)
                            {
                                index = 1;
                            }
                            else
                            {
                                index = 3;
                            }
                        }
                    }
                    else
                    {
                        if (cq == 0)
                        {
                            index = 1;
                        }
                        else
                        {
                            index = 3;
                        }
                    }


                }
                else
                {
                    if (DD.DDLang.IsCN_OR_TW())
                    {
                        if (Xmain.isCH)
                        {
                            index = 6;
                        }
                        else
                        {
                            index = 7;
                        }
                    }
                    else
                    {
                        index = 7;
                    }


                }
            }
            index = index + 1;
        }







    }

    /// <summary>
    /// boliRandom is 1 on levels where CurrentLevel % 3 is 1 and 2 on the others.
    /// </summary>
    void Setting每一关的材质()
    {
        if (GamePref.sInstance.CurrentLevel % 3 == 1)
        {
            boliRandom = 1;
        }
        else if (GamePref.sInstance.CurrentLevel % 3 == 2)
        {
            boliRandom = 2;
        }
        else if (GamePref.sInstance.CurrentLevel % 3 == 0)
        {
            boliRandom = 2;
        }
    }







    /// <summary>
    /// Copies the player's z and x Euler angles into x and y, freezes the rigidbody's rotation so
    /// collisions cannot spin the model, and stores the player-to-RotateTarget gap less 0.5 in
    /// distance.
    /// </summary>
    void YuanZhou轨迹参数Init()
    {
        Vector3 angles = player.transform.eulerAngles;
        x = angles.z;
        y = angles.x;
        rig = player.GetComponent<Rigidbody>();
        if (rig != null)
        {
            rig.freezeRotation = true;
        }
        distance = (playerRotateTarget.transform.position - player.transform.position).magnitude - 0.5f;
    }
    #endregion

    void Update()
    {
        // The machine-gun mount sits under the chosen player model, which exists only after Start,
        // so it is looked up on the first Update; btl_fire reads its children "0" and "1".
        if (count添加一次机炮 == 0)
        {
            jipaobtlPos = transform.Find("3DThreeCamera/" + GamePref.sInstance.ChooseName_Player + "/jipao").gameObject;
            count添加一次机炮 = 1;
        }

        // While the A key is held, CurrentLevel goes up by one every frame.
        if (Input.GetKey(KeyCode.A))
        {
            GamePref.sInstance.CurrentLevel++;
        }



        HelpGame第一次进入指向性障碍();
        State_controller();




        // Boss spawning and finish placement start only once the quota has been both spawned and
        // passed.
        if (total生成障碍数量 >= GamePref.sInstance.Num每关所需要生成的障碍数量 && num穿过障碍数量>= GamePref.sInstance.Num每关所需要生成的障碍数量)
        {
            boss_ins();
            ifbossdead();
        }
        ZhangAi_Daoju_ins();
        eaemy_ins();

    }

    #region 游戏控制器
    /// <summary>
    /// While ishelp is set, slows the rig to 0.5, shows the panel and types the warning over 3
    /// seconds. count提示字体 starts the typing tween once; after 3 seconds the child "0" appears and
    /// HelpOver lets HelpOver帮助结束 close the panel.
    /// </summary>
    void HelpGame第一次进入指向性障碍()
    {
        if (ishelp)
        {
            moveSpeed = 0.5f;
            HelpMe.SetActive(true);
            if (count提示字体 == 0)
            {
                if (DD.DDLang.IsCN_OR_TW())
                {
                    if (Xmain.isCH)
                    {
                        HelpMe.transform.Find("Text").GetComponent<Text>().DOText("黑色的障碍无法击碎且一碰就死，所以你需要滑动手指来小心躲避！", 3f).SetEase(Ease.Linear);
                    }
                    else
                    {
                        HelpMe.transform.Find("Text").GetComponent<Text>().DOText("Black obstacles can't be broken and die at a touch, so you need to slide your fingers to avoid them carefully!", 3f).SetEase(Ease.Linear);
                    }

                }
                else
                {
                    HelpMe.transform.Find("Text").GetComponent<Text>().DOText("Black obstacles can't be broken and die at a touch, so you need to slide your fingers to avoid them carefully!", 3f).SetEase(Ease.Linear);
                }

                count提示字体 = 1;
            }
            HelpStime += Time.deltaTime;
            if (HelpStime >= 3f)
            {
                HelpMe.transform.Find("0").gameObject.SetActive(true);
                HelpOver = true;
            }
        }
    }

    /// <summary>
    /// Does nothing until the help text has run for 3 seconds; then clears IsOneFilm and ishelp,
    /// hides the panel and restores the base speed.
    /// </summary>
    public void HelpOver帮助结束()
    {
        if (HelpOver)
        {
            GamePref.sInstance.IsOneFilm = false;
            moveSpeed = GamePref.sInstance.movespeed;
            HelpMe.SetActive(false);
            HelpOver = false;
            ishelp = false;
        }
    }

    /// <summary>
    /// Starts the final stretch once the rig is at least 20 units past a nonzero lastPos_Z and the
    /// level is not won. Ordinary levels run at speed 10, while level 3, multiples of 5 and
    /// bigboss_ins run at 5. Example: lastPos_Z 5000, rig z 5020, level 7 gives moveSpeed 10 and
    /// YesLast true.
    /// </summary>
    private void bossdead()
    {
        if (base.transform.position.z - lastPos_Z >= 20f && lastPos_Z != 0 && !IsWinGame() && GamePref.sInstance.CurrentLevel != GamePref.sInstance.bigboss_ins && GamePref.sInstance.CurrentLevel != 3 && GamePref.sInstance.CurrentLevel % 5 != 0)
        {
            moveSpeed = 10f;
            YesLast = true;
        }
        else if (base.transform.position.z - lastPos_Z >= 20f && lastPos_Z != 0 && !IsWinGame())
        {
            if (GamePref.sInstance.CurrentLevel == GamePref.sInstance.bigboss_ins || GamePref.sInstance.CurrentLevel == 3 || GamePref.sInstance.CurrentLevel % 5 == 0)
            {
                moveSpeed = 5f;
            }
            YesLast = true;
        }
    }
    /// <summary>
    /// Per-frame level driver called from Update: clears IsTesu once PlayerPengZhuang.guoguan is
    /// set, runs the unlock and final-stretch checks, moves the rig or plays the win flight, spends
    /// queued spawns, and drops diamonds.
    /// </summary>
    void ZhangAi_Daoju_ins()
    {
        if (PlayerPengZhuang.guoguan) {
            IsTesu = false;
        }

        LoadGame();
        bossdead();
        if (!isDownToStart)
        {
            if (!IsWinGame())
            {
                MoveForward向前移动();
            }
            else
            {
                // count进程 makes the win coroutine start once; opceshi stays set afterwards so the
                // win flight below keeps running each frame.
                if (count进程 == 0)
                {
                    count进程 = 1;
                    PlayerPengZhuang.opceshi = true;
                    StartCoroutine(WinGame());
                }
                if (PlayerPengZhuang.opceshi)
                {
                    // Turns off the player's collider, found by path under the camera, so nothing
                    // hit during the flight counts as a crash; IGOMove then carries the player
                    // forward.
                    GameObject.Find("Player/3DThreeCamera/" + GamePref.sInstance.ChooseName_Player + "/" + GamePref.sInstance.ChooseName_Player).GetComponent<BoxCollider>().enabled = false;
                    IGOMove();
                }
            }
        }

        // The quota test (at most quota - 1 spawned) keeps queued spawns from placing more
        // obstacles than the level needs.
        if (!isPengZhangAi && total生成障碍数量 <= GamePref.sInstance.Num每关所需要生成的障碍数量 - 1)
        {
            if (zhangai_ins > 0)
            {
                TotalCreat(true);
                zhangai_ins--;
                isCreat = false;
            }
        }

        // Diamonds drop every 1.5 seconds only between the third passed obstacle and three before
        // the quota; with a quota of 20 that is while 3 to 16 have been passed.
        if (num穿过障碍数量 > 2 && num穿过障碍数量 < GamePref.sInstance.Num每关所需要生成的障碍数量 - 3)
        {
            JinBi_insTime += Time.deltaTime;
            if (JinBi_insTime > 1.5f)
            {
                Creat钻石And道具盒子();
                JinBi_insTime = 0f;
            }
        }



    }

    /// <summary>
    /// Chooses one of Playing, Playout or Stop, then moves controllertime toward its target by 0.1
    /// per frame and applies it as Time.timeScale. Example: releasing the screen from full speed
    /// steps 1, 0.9, 0.8 and so on, settling at 0.1 after about nine frames; pressing again climbs
    /// back to 1.
    /// </summary>
    void State_controller()
    {
        // After a win, a crash or during the final stretch, time runs at full speed whether or not
        // the screen is held.
        if (IsWinGame() || isPengZhangAi || YesLast)
        {
            GamePref.sInstance.Playing = true;
            GamePref.sInstance.Playout = false;
            GamePref.sInstance.Stop = false;
        }
        else
        {
            // When VIP_Management.openvip is set, Stop is chosen and time eases down to 0, which
            // also halts forward motion since MoveForward向前移动 scales by timeScale.
            if (!VIP_Management.openvip)
            {
                if ((Input.touchCount != 0 || Input.GetMouseButton(0)) && !GetComponent<Game3D_UI>().ison)
                {
                    GamePref.sInstance.Playing = true;
                    GamePref.sInstance.Playout = false;
                }
                else if (Input.touchCount == 0 || !Input.GetMouseButton(0) || GetComponent<Game3D_UI>().ison)
                {
                    // During the help panel the previous state is kept, so releasing the screen
                    // does not slow time.
                    if (!ishelp)
                    {
                        GamePref.sInstance.Playing = false;
                        GamePref.sInstance.Playout = true;
                    }
                }
            }
            else
            {
                GamePref.sInstance.Playing = false;
                GamePref.sInstance.Playout = false;
                GamePref.sInstance.Stop = true;
            }
        }

        if (GamePref.sInstance.Playing)
        {
            controllertime += 0.1f;
            if (controllertime >= 1)
            {
                controllertime = 1;
            }
        }

        if (GamePref.sInstance.Playout)
        {
            // Settles on 0.1 from either side, so a released screen leaves the game in slow motion
            // rather than paused.
            if (controllertime > 0.1f)
            {
                controllertime -= 0.1f;
            }
            else if (controllertime < 0.1f)
            {
                controllertime += 0.1f;
            }
            if (controllertime <= 0.1f)
            {
                controllertime = 0.1f;
            }
        }

        if (GamePref.sInstance.Stop)
        {
            controllertime -= 0.1f;
            if (controllertime <= 0)
            {
                controllertime = 0f;
            }
        }

        Time.timeScale = controllertime;
    }

    void IGOMove2()
    {
        player.transform.position += new Vector3(0, 0, 9);
    }
    /// <summary>
    /// Called every frame after the win starts; it moves the player model, not this rig, 5.5 units
    /// along z per frame.
    /// </summary>
    void IGOMove()
    {
        player.transform.position += new Vector3(0, 0, 5.5f);
        if (count终点摄像机移动 == 0)
        {
            count终点摄像机移动 = 1;
            // The camera tweens start once. count终点摄像机移动 guards against repeating them every
            // frame. The pause stops the move to 20, so the move to 40 drives z alone; the tilt
            // starts after it and runs.
            threeCamera.transform.DOLocalMoveZ(20, 2f);
            threeCamera.transform.DOPause();
            threeCamera.transform.DOBlendableRotateBy(new Vector3(5, 0, 0), 2f);
            threeCamera.transform.DOLocalMoveZ(40, 1f);
        }
    }
    /// <summary>
    /// Above level 3, while the quota has not been passed and no set piece is active, asks
    /// eaemy_factory.oddeaemy for an enemy type from 0 to 7 every 3 seconds as long as the player's
    /// hp is above 0.
    /// </summary>
    void eaemy_ins()
    {
        if (GamePref.sInstance.CurrentLevel > 3)
        {
            if (num穿过障碍数量 < GamePref.sInstance.Num每关所需要生成的障碍数量 && !IsTesu)
            {
                eaemy_stime += Time.deltaTime;
                if (eaemy_stime >= 3f)
                {
                    if (PlayerPengZhuang.hp > 0)
                    {
                        ef.oddeaemy(UnityEngine.Random.Range(0, 8));
                        eaemy_stime = 0f;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Weapons run at the fixed physics step. Missiles and the machine gun stop once win is set,
    /// and the main gun fires only when not waiting for the first press, alive, not won and the
    /// screen is held.
    /// </summary>
    private void FixedUpdate()
    {
        if (!win) {
            btl_fire();
            miss_ins();
        }
        
        if (isAttack)
        {
            if (!isDownToStart)
            {
                if (PlayerPengZhuang.hp > 0)
                {
                    if (!win)
                    {
                        if (Input.GetMouseButton(0) || Input.touchCount > 0)
                        {
                            Btl_ins();
                        }
                    }

                }
            }
        }

        // Inside FixedUpdate Time.deltaTime returns the fixed step, so this counts about 2 scaled
        // seconds after the win flight begins before switching this component off, which stops all
        // its updates.
        if (PlayerPengZhuang.opceshi)
        {
            stime关闭脚本 += Time.deltaTime;
            if (stime关闭脚本 >= 2f)
            {
                transform.GetComponent<PlayerController3D>().enabled = false;
            }
        }
    }

    float stime关闭脚本 = 0f;

    private void LateUpdate()
    {
        // Only the first press of a later run does anything here: it lays one obstacle, ends the
        // wait, and restarts the player's trail coroutine by name.
        if (Input.GetMouseButtonDown(0))
        {
            if (isDownToStart)
            {
                int Num = 0;
                while (Num < 1)
                {
                    TotalCreat(true);

                    Num++;

                }
                isDownToStart = false;
                player.transform.GetChild(0).GetComponent<PlayerPengZhuang>().isCanCreat小尾巴 = true;
                player.transform.GetChild(0).GetComponent<PlayerPengZhuang>().StartCoroutine("Creat产生小物体尾巴");
            }

        }
    }

    #endregion

    /// <summary>
    /// Set to 1 once ifbossdead has placed the finish, so the placement happens a single time per
    /// level.
    /// </summary>
    int znum = 0;
    /// <summary>
    /// Eased time scale between 0 and 1 written to Time.timeScale by State_controller; it starts at
    /// 0, so the first frames ramp up.
    /// </summary>
    float controllertime;
    int settingnum;
    float count终点摄像机移动;
    float eaemy_stime;
    /// <summary>
    /// Obstacle index chosen by TotalCreat; 99 marks a set piece, which ZA障碍 skips.
    /// </summary>
    int totalcreat_a;


    int nums;

    internal bool NowBoss;

    GameObject za;
    GameObject[] zas;
    public GameObject[] small_Boss;
    public GameObject[] big_Boss;
    /// <summary>
    /// Set once GutiZhangai has placed a set piece, so TotalCreat offers no more special set pieces
    /// in this level.
    /// </summary>
    internal bool open;
    GameObject gutizhangai;

    #region 总调函数

    /// <summary>
    /// Rebuilds the unlock flags from PlayerPrefs keys made of the index and "障碍" and collects the
    /// unlocked indices into temp; the list must hold at least one index, since temp[Range(0, 0)]
    /// reads element 0 and throws on an empty list.
    /// </summary>
    private void TotalCreat(bool ok)
    {
        if (ok)
        {
            int index = UnityEngine.Random.Range(0, GamePref.sInstance.index已解锁障碍物.Count);
            List<int> temp = new List<int>();
            for (int i = 0; i < GamePref.sInstance.XZA障碍解锁.Count; i++)
            {
                GamePref.sInstance.XZA障碍解锁[i] = PlayerPrefs.GetInt(i.ToString() + "障碍");
                if (GamePref.sInstance.XZA障碍解锁[i] == 1)
                {
                    temp.Add(i);
                }
            }
            if (total生成障碍数量 == 0)
            {
                totalcreat_a = temp[UnityEngine.Random.Range(0, temp.Count)];
            }
            else
            {
                // A set piece replaces a normal obstacle when the spawn count is a multiple of
                // nums, none has been placed yet, and at least 10 spawns remain. Example: nums 5
                // and quota 30 gives a set piece at spawn 5, since 5 is within 20. GutiZhangai's
                // four nested TotalCreat calls find open already set, so they place normal
                // obstacles.
                if (total生成障碍数量 %nums==0 && !open && total生成障碍数量 <= GamePref.sInstance.Num每关所需要生成的障碍数量 - 10)
                {
                    IsTesu = true;
                    GutiZhangai();
                    totalcreat_a = 99;
                }
                else if (total生成障碍数量 <= GamePref.sInstance.Num每关所需要生成的障碍数量 - 1)
                {
                    totalcreat_a = temp[UnityEngine.Random.Range(0, temp.Count)];
                }

            }

            ZA障碍(totalcreat_a);

        }
    }

    /// <summary>
    /// 障碍类型
    /// </summary>
    /// <param name="number"></param>
    void ZA障碍(int number)
    {
        // Level 1 uses only mode 0 (glass with 1 hp); later levels pick mode 0 or 1 at random.
        int zaMode;
        if (GamePref.sInstance.CurrentLevel == 1)
        {
            zaMode = 0;
        }
        else
        {
            zaMode = UnityEngine.Random.Range(0, 2);
        }


        //反射1
        if (number != 2 && number != 3 && number != 5 && number != 16 && number != 17 && number != 18 && number != 19 && number != 20 && number != 21 && number != 22 && number != 99)
        {
            za = GamePool.Spawn障碍3D普通完整(this, GamePref.sInstance.zaPT3D_names[number]);
            za.name = number.ToString();
            za.AddComponent<ZhangAi3D_Controller>();
            if (zaMode == 0)
            {
                za.GetComponent<ZhangAi3D_Controller>().isBoLi = true;
                za.GetComponent<ZhangAi3D_Controller>().hp = 1;
            }
            else if (zaMode == 1)
            {
                // Mode 1 scales hp with the player's fire: shot rate times firepower times 0.25
                // times Punishment, divided by the quota. Example: 8 × 5 × 0.25 × 1 / 20 = 0.5.
                za.GetComponent<ZhangAi3D_Controller>().hp = GameUpdateCenter.GetShesu射速(GamePref.sInstance.ZWeaponSpeedLevel) * GameUpdateCenter.GetFire火力() * 0.25 * GamePref.sInstance.Punishment / GamePref.sInstance.Num每关所需要生成的障碍数量;
            }
            // Marks the obstacle that fills the quota; with a quota of 20 this is the one spawned
            // when the count is 19.
            if (total生成障碍数量 == GamePref.sInstance.Num每关所需要生成的障碍数量 - 1)
                za.GetComponent<ZhangAi3D_Controller>().Last = true;
            za.AddComponent<ZhangaiHp>();
            za.GetComponent<ZhangAi3D_Controller>().isAddScore = true;
            // Centred on the tube axis at the spawn z, rolled by one of the eight 45-degree steps
            // and parented under the scene object "ZA".
            za.transform.position = new Vector3(0, 0, creatQiDian.z);
            za.transform.localRotation = Quaternion.Euler(ZA_Rota[UnityEngine.Random.Range(0, 8)]);
            za.transform.SetParent(GameObject.Find("ZA").transform);
        }
        //周围小方块
        else if (number == 16 || number == 18 || number == 20 || number == 21
             || number == 22)
        {
            za = GamePool.Spawn障碍3D普通完整(this, GamePref.sInstance.zaPT3D_names[number]);
            za.name = number.ToString();
            za.AddComponent<ZhangAi3D_Controller>();
            if (zaMode == 0)
            {
                za.GetComponent<ZhangAi3D_Controller>().isBoLi = true;
                za.GetComponent<ZhangAi3D_Controller>().hp = 1;
            }
            else if (zaMode == 1)
            {
                za.GetComponent<ZhangAi3D_Controller>().hp = GameUpdateCenter.GetShesu射速(GamePref.sInstance.ZWeaponSpeedLevel) * GameUpdateCenter.GetFire火力() * 0.25 * GamePref.sInstance.Punishment / GamePref.sInstance.Num每关所需要生成的障碍数量;
            }

            // About one in three of these rotating pieces spins about world X; the rest spin about
            // world Y.
            int zhuanzhuan = UnityEngine.Random.Range(0, 3);
            if (zhuanzhuan == 0)
            {
                za.GetComponent<ZhangAi3D_Controller>().isWorldXRotate = true;
            }
            else
            {
                za.GetComponent<ZhangAi3D_Controller>().isWorldYRotate = true;
            }
            // Types 16 and 18 are unbreakable and get no ZhangaiHp; 20, 21 and 22 can be
            // destroyed.
            if (number == 16 || number == 18)
            {
                za.GetComponent<ZhangAi3D_Controller>().isCanSmash = false;
            }
            else
            {
                za.AddComponent<ZhangaiHp>();
            }
            if (total生成障碍数量 == GamePref.sInstance.Num每关所需要生成的障碍数量 -1)
                za.GetComponent<ZhangAi3D_Controller>().Last = true;
            za.GetComponent<ZhangAi3D_Controller>().isAddScore = true;
            za.transform.position = new Vector3(0, 0, creatQiDian.z);
            za.transform.localRotation = Quaternion.Euler(ZA_Rota[UnityEngine.Random.Range(0, 8)]);
            za.transform.SetParent(GameObject.Find("ZA").transform);
        }
        //透明障碍
        else if (number == 17)
        {
            // Type 17 gets neither a mode nor hp and is unbreakable.
            za = GamePool.Spawn障碍3D普通完整(this, GamePref.sInstance.zaPT3D_names[number]);
            za.name = number.ToString();
            za.AddComponent<ZhangAi3D_Controller>();

            za.GetComponent<ZhangAi3D_Controller>().isCanSmash = false;


            if (total生成障碍数量 == GamePref.sInstance.Num每关所需要生成的障碍数量 - 1)
                za.GetComponent<ZhangAi3D_Controller>().Last = true;
            za.GetComponent<ZhangAi3D_Controller>().isAddScore = true;
            za.transform.position = new Vector3(0, 0, creatQiDian.z);
            za.transform.localRotation = Quaternion.Euler(ZA_Rota[UnityEngine.Random.Range(0, 8)]);
            za.transform.SetParent(GameObject.Find("ZA").transform);
        }
        //特殊
        else if (number == 99)
        {
            // Returns before DistanceOffset and the count, because GutiZhangai advances the spawn
            // point and counts the set piece itself.
            return;
        }
        else
        {
            // The remaining types 2, 3, 5 and 19 form a ring of 5 to 7 pieces, each in its own
            // 45-degree slot around the tube.
            int znum_01 = UnityEngine.Random.Range(5, 8);
            int[] chishu = new int[8] { 0, 45, 90, 135, 180, 225, 270, 315 };
            int[] chushu = new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 };
            zas = new GameObject[znum_01];

            // i advances only when the drawn slot is free; a taken slot destroys the fresh piece
            // and draws again. Since there are 8 slots for at most 7 pieces, the loop ends, though
            // later pieces need more draws.
            for (int i = 0; i < znum_01;)
            {
                zas[i] = GamePool.Spawn障碍3D普通完整(this, GamePref.sInstance.zaPT3D_names[number]);
                zas[i].AddComponent<ZhangAi3D_Controller>();
                if (zaMode == 0)
                {
                    zas[i].GetComponent<ZhangAi3D_Controller>().isBoLi = true;
                    zas[i].GetComponent<ZhangAi3D_Controller>().hp = 1;
                }
                else if (zaMode == 1)
                {
                    zas[i].GetComponent<ZhangAi3D_Controller>().isBoLi = false;
                    // Dividing by the piece count keeps the ring's total hp equal to one single
                    // mode-1 obstacle.
                    zas[i].GetComponent<ZhangAi3D_Controller>().hp = GameUpdateCenter.GetShesu射速(GamePref.sInstance.ZWeaponSpeedLevel) * GameUpdateCenter.GetFire火力() * 0.25 * GamePref.sInstance.Punishment / GamePref.sInstance.Num每关所需要生成的障碍数量 / znum_01;
                }

                //遍历赋值
                if (i == 0)
                {
                    // Only the first piece of the ring scores and can carry the Last flag, so a
                    // ring counts as one obstacle.
                    zas[i].GetComponent<ZhangAi3D_Controller>().isAddScore = true;
                    if (total生成障碍数量 == GamePref.sInstance.Num每关所需要生成的障碍数量 - 1)
                        zas[i].GetComponent<ZhangAi3D_Controller>().Last = true;
                }
                zas[i].AddComponent<ZhangaiHp>();
                zas[i].name = number.ToString();
                // Types 5 and 19 keep their prefab rotation at height -23; the others are turned
                // to (-90, 0, 90) at -28, then the whole piece is swung around the tube axis to
                // its slot angle.
                if (number == 5 || number == 19)
                {
                    zas[i].transform.localPosition = new Vector3(0f, -23f, creatQiDian.z);
                }
                else
                {
                    zas[i].transform.localRotation = Quaternion.Euler(-90, 0, 90);
                    zas[i].transform.localPosition = new Vector3(0f, -28f, creatQiDian.z);
                }
                int R = UnityEngine.Random.Range(0, 8);
                if (chushu[R] == 0)
                {
                    chushu[R] = 1;
                    zas[i].transform.RotateAround(new Vector3(0, 0, 0), Vector3.forward, chishu[R]);
                    zas[i].transform.SetParent(GameObject.Find("ZA").transform);
                    i++;
                }
                else
                {
                    //销毁
                    GameObject.Destroy(zas[i].gameObject);
                    continue;
                }
            }




        }

        // Moves the spawn point on and counts this obstacle.
        DistanceOffset();
        total生成障碍数量++;

    }
    #endregion


    #region egg障碍

    /// <summary>
    /// Draws one of five set pieces, and open ensures at most one per level. It steps the spawn
    /// point three times, places tesu特殊障碍[gu] with a random quarter-turn roll, steps it 5, 7 or 8
    /// more times, lays four normal obstacles, and counts the whole as a single spawn.
    /// </summary>
    private void GutiZhangai()
    {
        int gu = UnityEngine.Random.Range(0, 5);
        // Clearing guoguan stops ZhangAi_Daoju_ins from resetting IsTesu until guoguan is set
        // again.
        PlayerPengZhuang.guoguan = false;
        //三颗蘑菇
        if (gu == 0 && !open)
        {
            open = true;
            for (int i = 0; i < 3; i++)
            {
                DistanceOffset();
            }
            gutizhangai = Instantiate(tesu特殊障碍[0], new Vector3(0, 0, creatQiDian.z), Quaternion.Euler(0, 0, 0));
            gutizhangai.transform.position = new Vector3(0, 0, creatQiDian.z);
            // The first prefab is placed at the spawn z after the three steps; for example with
            // creatQiDian z at 1000 it lands at 1300.
            gutizhangai.transform.rotation = Quaternion.Euler(0, 0, rota_z[UnityEngine.Random.Range(0, 4)]);

            for (int i = 0; i < 5; i++)
            {
                DistanceOffset();
            }
            for (int i = 0; i < 4; i++)
            {
                TotalCreat(true);
            }
        }
        //2颗蘑菇+连环
        if (gu == 1 && !open)
        {
            open = true;
            for (int i = 0; i < 3; i++)
            {
                DistanceOffset();
            }
            gutizhangai = Instantiate(tesu特殊障碍[1], new Vector3(0, 0, creatQiDian.z), Quaternion.Euler(0, 0, 0));
            // This and the later prefabs sit 300 back from the stepped spawn z, which with a start
            // of 1000 puts them at 1000.
            gutizhangai.transform.position = new Vector3(0, 0, creatQiDian.z - 300f);
            gutizhangai.transform.rotation = Quaternion.Euler(0, 0, rota_z[UnityEngine.Random.Range(0, 4)]);

            for (int i = 0; i < 5; i++)
            {
                DistanceOffset();
            }
            for (int i = 0; i < 4; i++)
            {
                TotalCreat(true);
            }
            // From this set piece on, IsTesu is cleared straight away, so only the first set piece
            // keeps enemies paused until guoguan is set.
            IsTesu = false;
        }
        //三棵树
        if (gu == 2 && !open)
        {
            open = true;
            for (int i = 0; i < 3; i++)
            {
                DistanceOffset();

            }
            gutizhangai = Instantiate(tesu特殊障碍[2], new Vector3(0, 0, creatQiDian.z), Quaternion.Euler(0, 0, 0));
            gutizhangai.transform.position = new Vector3(0, 0, creatQiDian.z - 300f);
            gutizhangai.transform.rotation = Quaternion.Euler(0, 0, rota_z[UnityEngine.Random.Range(0, 4)]);
            for (int i = 0; i < 7; i++)
            {
                DistanceOffset();

            }
            for (int i = 0; i < 4; i++)
            {
                TotalCreat(true);
            }
            IsTesu = false;
        }
        //三棵树密集
        if (gu == 3 && !open)
        {
            open = true;
            for (int i = 0; i < 3; i++)
            {
                DistanceOffset();

            }
            gutizhangai = Instantiate(tesu特殊障碍[3], new Vector3(0, 0, creatQiDian.z), Quaternion.Euler(0, 0, 0));
            gutizhangai.transform.position = new Vector3(0, 0, creatQiDian.z - 300f);
            gutizhangai.transform.rotation = Quaternion.Euler(0, 0, rota_z[UnityEngine.Random.Range(0, 4)]);
            for (int i = 0; i < 7; i++)
            {
                DistanceOffset();

            }
            for (int i = 0; i < 4; i++)
            {
                TotalCreat(true);
            }
            IsTesu = false;
        }
        if (gu == 4 && !open)
        {
            open = true;
            for (int i = 0; i < 3; i++)
            {
                DistanceOffset();

            }
            gutizhangai = Instantiate(tesu特殊障碍[4], new Vector3(0, 0, creatQiDian.z), Quaternion.Euler(0, 0, 0));
            gutizhangai.transform.position = new Vector3(0, 0, creatQiDian.z - 300f);
            gutizhangai.transform.rotation = Quaternion.Euler(0, 0, rota_z[UnityEngine.Random.Range(0, 4)]);
            for (int i = 0; i < 8; i++)
            {
                DistanceOffset();

            }
            for (int i = 0; i < 4; i++)
            {
                TotalCreat(true);
            }
            IsTesu = false;
        }
        // One count for the set piece itself, on top of the four obstacles counted by the nested
        // TotalCreat calls.
        total生成障碍数量++;
    }
    #endregion



    #region 赋初值
    /// <summary>
    /// 开始赋初值
    /// </summary>
    private void PlayerPre_Init()
    {
        // With "Random" chosen in the car shop, each run plays a random owned car.
        GamePref.sInstance.RandomChoose随机选择Init();
        // Loads the player prefab from the resource folder "New_Player" under the chosen name and
        // parents it under "Player", keeping its world pose.
        player = Instantiate(DDResourcesDD.Load("New_Player/" + GamePref.sInstance.ChooseName_Player)) as GameObject;
        player.name = GamePref.sInstance.ChooseName_Player;
        player.transform.SetParent(GameObject.Find("Player").transform, true);
        // The model index is parsed from the name after its first 7 characters; if that remainder
        // is not an integer, int.Parse throws FormatException.
        SetAll设置所有模型大小旋转缩放初始位置(player, int.Parse(player.name.Remove(0, 7)));
        // Shrinks the hit box by a factor of 1.2, so a size of 6 becomes 5.
        player.transform.Find(player.name).GetComponent<BoxCollider>().size = player.transform.Find(player.name).GetComponent<BoxCollider>().size / 1.2f;
        player.name = GamePref.sInstance.ChooseName_Player;
        PlayerPengZhuang pengzhuang = player.transform.Find(player.name).GetComponent<PlayerPengZhuang>();
        // Adds PlayerPengZhuang when the prefab lacks it, so later lookups of this component
        // succeed.
        if (!pengzhuang)
        {
            pengzhuang = player.transform.Find(player.name).gameObject.AddComponent<PlayerPengZhuang>();
        }
        player.transform.Find(GamePref.sInstance.ChooseName_Player).GetComponent<PlayerPengZhuang>().Camerrotation = transform.Find("3DThreeCamera").GetComponent<Camerrota>();

    }

    /// <summary>
    /// Sets scale and position per model index; indices with no case, such as 2 or 5, keep the
    /// prefab's transform. FireIndex is stored for any index.
    /// </summary>
    private void SetAll设置所有模型大小旋转缩放初始位置(GameObject go, int ModeIndex)
    {
        switch (ModeIndex)
        {
            case 0:
                go.transform.localScale = Vector3.one * 6f;
                go.transform.localPosition = new Vector3(0f, -23.3f, 0f);
                go.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
                break;
            case 1:
                go.transform.localScale = Vector3.one * 6f;
                go.transform.localPosition = new Vector3(0f, -23.3f, 0f);
                go.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
                break;
            case 3:
                go.transform.localScale = Vector3.one * 6f;
                go.transform.localPosition = new Vector3(0f, -23.3f, 0f);
                go.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
                break;
            case 4:
                go.transform.localScale = Vector3.one * 8f;
                go.transform.localPosition = new Vector3(0f, -23.3f, 0f);
                go.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
                break;
            case 6:
                go.transform.localScale = Vector3.one * 6f;
                go.transform.localPosition = new Vector3(0f, -22.8f, 0f);
                go.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
                break;
            case 7:
                go.transform.localScale = Vector3.one * 6f;
                go.transform.localPosition = new Vector3(0f, -23.3f, -2.0f);
                go.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
                break;
            case 8:
                go.transform.localScale = Vector3.one * 4f;
                go.transform.localPosition = new Vector3(0f, -23.3f, 0f);
                go.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
                break;
        }
        GamePref.sInstance.FireIndex = ModeIndex;

    }
    private void SetAll设置所有子弹大小旋转缩放初始位置(GameObject go, int ZiDanIndex)
    {
        switch (ZiDanIndex)
        {
            case 0:
                go.transform.localScale = Vector3.one;
                go.transform.localRotation = Quaternion.Euler(-90f, 0f, 90f);
                break;
            case 1:
                go.transform.localScale = Vector3.one * 1f;
                go.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
                break;
            case 2:
                go.transform.localScale = Vector3.one;
                go.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
                break;

            case 3:
                go.transform.localScale = Vector3.one * 1.5f;
                go.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
                break;

            case 4:
                go.transform.localScale = Vector3.one * 1f;
                go.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
                break;

            case 5:
                go.transform.localScale = new Vector3(1f, 1f, 1.4f);
                go.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
                break;

            case 6:
                go.transform.localScale = Vector3.one * 1.6f;
                go.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
                break;

            case 7:
                go.transform.localScale = Vector3.one * 1.5f;
                go.transform.localRotation = Quaternion.Euler(0f, 180f, 0f);
                break;

            case 8:
                go.transform.localScale = Vector3.one * 1.5f;
                go.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
                break;

            case 9:
                go.transform.localScale = Vector3.one * 1.5f;
                go.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
                break;

            case 10:
                go.transform.localScale = Vector3.one * 1.0f;
                go.transform.localRotation = Quaternion.Euler(0f, 180f, 0f);
                break;

            case 11:
                go.transform.localScale = Vector3.one * 1.0f;
                go.transform.localRotation = Quaternion.Euler(90f, 0f, 0f);
                break;

            case 12:
                go.transform.localScale = Vector3.one * 1.0f;
                go.transform.localRotation = Quaternion.Euler(0f, 180f, 0f);
                break;
        }
    }

    void CreatZhangAi粒子3D()
    {

        int dotlaser = UnityEngine.Random.Range(0, 10);
        for (int i = 0; i < 2; i++)
        {
            GameObject bianLiang = GamePool.Spawn障碍3D粒子射线(this,GamePref.sInstance.lz3D_names[dotlaser]);
            bianLiang.transform.SetParent(zaFactory.transform, true);
            bianLiang.transform.localPosition = new Vector3(0, 0, creatQiDian.z);
            bianLiang.transform.localScale = Vector3.one;
            int np = UnityEngine.Random.Range(0, 90);

            ZhangAi3D_Controller zhang = bianLiang.GetComponent<ZhangAi3D_Controller>();
            if (!zhang)
            {
                zhang = bianLiang.AddComponent<ZhangAi3D_Controller>();
            }
            zhang.isAddScore = false;
            if (i == 0)
            {
                bianLiang.transform.localRotation = Quaternion.Euler(0, 0, np);
                zhang.isAddScore = true;
            }
            else
            {
                bianLiang.transform.localRotation = Quaternion.Euler(0, 0, np + 90);
            }



            zhang.isCanSmash = true;
            bianLiang.layer = 8;
        }
        DistanceOffset();
    }

    /// <summary>
    /// Picks one of four tube walls at radius 20.9 (bottom, top, right or left) and lays 3 or 4
    /// diamonds 20 apart starting 600 ahead of the player. Example: player z 1000 and 4 diamonds
    /// give z 1600, 1620, 1640 and 1660.
    /// </summary>
    void Creat钻石And道具盒子()
    {
        int tt = UnityEngine.Random.Range(0, 4);
        int rand = UnityEngine.Random.Range(3, 5);
        for (int i = 0; i < rand; i++)
        {
            GameObject jinbi = GamePool.SpawnZuanShi钻石3D(this);
            jinbi.name = "JinBi";
            jinbi.tag = "Zuan";
            if (tt == 0)
            {
                jinbi.transform.localPosition = new Vector3(0f, -20.9f, player.transform.position.z + 600f + i * 20);
                jinbi.transform.rotation = Quaternion.Euler(0, 0, 180f);
            }
            else if (tt == 1)
            {
                jinbi.transform.localPosition = new Vector3(0f, 20.9f, player.transform.position.z + 600f + i * 20);
                jinbi.transform.rotation = Quaternion.Euler(0, 0, 0f);
            }
            else if (tt == 2)
            {
                jinbi.transform.localPosition = new Vector3(20.9f, 0f, player.transform.position.z + 600f + i * 20);
                jinbi.transform.rotation = Quaternion.Euler(0, 0, 270f);
            }
            else if (tt == 3)
            {
                jinbi.transform.localPosition = new Vector3(-20.9f, 0f, player.transform.position.z + 600f + i * 20);
                jinbi.transform.rotation = Quaternion.Euler(0, 0, 90f);
            }
            jinbi.layer = 0;
            // With worldPositionStays false the position set above is kept as local to djFactory
            // after parenting.
            jinbi.transform.SetParent(djFactory.transform, false);
            jinbi.transform.localScale = Vector3.zero;
            DaoJuController daoju = jinbi.GetComponent<DaoJuController>();
            if (!daoju)
            {
                daoju = jinbi.AddComponent<DaoJuController>();
            }
            // Reuses a pooled DaoJuController or adds one, then marks the pickup as a diamond.
            daoju.leixing = DaoJu_LeiXing.zuanshi;
        }

    }
    #endregion

    /// <summary>
    /// 向前移动
    /// </summary>
    private void MoveForward向前移动()
    {
        // Moves the rig, and with it the camera and player, by moveSpeed × timeScale per frame; a
        // crash holds it in place.
        if (!isPengZhangAi)
            this.transform.position += new Vector3(0F, 0f, moveSpeed * Time.timeScale);
    }
    float BtlNum;
    float Btl_frame;
    float zidan_prepare;
    float zidan_stime;
    GameObject zidan1;


    int zidan;
    int zidanup;

    public Transform[] missposi;
    float misstime;
    GameObject firebtlprefab;
    float btlstime;
    int btlnum;
    float btl_insTime;
    //子弹
    void Btl_ins()
    {

        //主武器发射子弹数量计算

        if (!PlayerPengZhuang.attackup)
        {
            //子弹一发射子弹频率
            BtlNum = (1f / (float)GameUpdateCenter.Getfrequency主武器频率(GamePref.sInstance.ZWeaponSpeedLevel));
        }
        else
        {
            BtlNum = (1f / ((float)GameUpdateCenter.Getfrequency主武器频率(GamePref.sInstance.ZWeaponSpeedLevel) * 2));
        }
        // Turns the shot interval into bullet credits per tick. Example: frequency 2 gives BtlNum
        // 0.5, and with a multiplier of 10 that is |10 × (0.1 − 0.5)| = 4 credits every tick.
        Btl_frame = Mathf.Abs(MybtlSpeedmullet() * (0.1f - BtlNum));

        zidan_stime += Time.deltaTime;
        // Ticks every 0.1 seconds of accumulated fixed step.
        if (zidan_stime >= 0.1f)
        {
            zidan_prepare += Btl_frame;
            // Whole credits become extra bullets in zidan, and the fraction carries to the next
            // tick.
            while (zidan_prepare >= 1)
            {
                zidan++;
                zidan_prepare--;
            }

            if (Input.touchCount != 0 || Input.GetMouseButton(0))
            {
                // The attack flag selects child "1" of the bullet prefab for the spread setting;
                // otherwise child "0" is used.
                if (PlayerPengZhuang.attack)
                {
                    if (GamePref.sInstance.IsMusicPlay)
                    {
                        GamePool.BtlAttack子弹发射音乐(this);
                    }
                    // Fires zidan + 1 bullets with pos = -zidan + 2i, a spread symmetric about 0;
                    // zidan 2 gives -2, 0 and 2.
                    for (int i = 0; i < zidan + 1; i++)
                    {
                        zidan1 = GamePool.SpawnFire发射子弹(this,0);
                        zidan1.name = "zidan";
                        zidan1.transform.position = fire.transform.position;
                        zidan1.transform.rotation = fire.transform.rotation;
                        zidan1.transform.Find("1").GetComponent<ZiDan3D_Controller>().pos = -1 * zidan + 2 * i;
                        Set分别处理GO子弹和PS子弹(zidan1.gameObject, 1 + zidan);
                    }
                }

                else
                {
                    if (GamePref.sInstance.IsMusicPlay)
                    {
                        GamePool.BtlAttack子弹发射音乐(this);
                    }
                    for (int i = 0; i < zidan + 1; i++)
                    {
                        zidan1 = GamePool.SpawnFire发射子弹(this, 0);
                        zidan1.name = "zidan";
                        zidan1.transform.position = fire.transform.position;
                        zidan1.transform.rotation = fire.transform.rotation;
                        zidan1.transform.Find("0").GetComponent<ZiDan3D_Controller>().pos = -1 * zidan + 2 * i;
                        Set分别处理GO子弹和PS子弹(zidan1.gameObject, 1 + zidan);
                    }
                }
                // Clears the spent bullets and restarts the tick timer.
                zidan = 0;
                zidan_stime = 0f;
            }
        }



    }

    /// <summary>
    /// Multiplier grows with weapon speed level in bands. Below 10 it is 10; level 50 gives 10 + 5
    /// = 15, level 150 gives 10 + 18.75 = 28.75, and from 300 up it is 10 plus a fifth of the
    /// level.
    /// </summary>
    float MybtlSpeedmullet()
    {

        if (GamePref.sInstance.ZWeaponSpeedLevel < 10)
        {
            return 10f;
        }
        else if (GamePref.sInstance.ZWeaponSpeedLevel >= 10 && GamePref.sInstance.ZWeaponSpeedLevel < 100)
        {
            return (10f + GamePref.sInstance.ZWeaponSpeedLevel / 10f);
        }
        else if (GamePref.sInstance.ZWeaponSpeedLevel >= 100 && GamePref.sInstance.ZWeaponSpeedLevel < 200)
        {
            return (10f + GamePref.sInstance.ZWeaponSpeedLevel / 8f);
        }
        else if (GamePref.sInstance.ZWeaponSpeedLevel >= 200 && GamePref.sInstance.ZWeaponSpeedLevel < 300)
        {
            return (10f + GamePref.sInstance.ZWeaponSpeedLevel / 6f);
        }
        else
        {
            return (10f + GamePref.sInstance.ZWeaponSpeedLevel / 5f);
        }
    }

    /// <summary>
    /// While PlayerPengZhuang.missfire is set, launches two missiles every 0.5 seconds from
    /// missposi[0] and missposi[1]. After three volleys it resets the counter and the main-gun
    /// timer and clears missfire, unless the level is won.
    /// </summary>
    void miss_ins()
    {
        if (missnum < 4)
        {
            if (PlayerPengZhuang.missfire)
            {

                misstime += Time.deltaTime;
                if (misstime >= .5f)
                {
                    for (int i = 0; i < 2; i++)
                    {
                        GameObject misa = GamePool.Spawnplaymiss我方导弹道具(this);
                        misa.transform.localScale = Vector3.one * 5;
                        misa.transform.position = missposi[i].transform.position;
                        misa.transform.rotation = missposi[i].transform.rotation;
                    }
                    misstime = 0f;
                    missnum += 1;
                }
            }

        }
        else
        {
            if (!IsWinGame())
            {
                missnum = 1;
                zidan_stime = 0;
                PlayerPengZhuang.missfire = false;
            }

        }

    }

    /// <summary>
    /// Fires two machine-gun rounds from the mount's children "0" and "1" every 1 / rate seconds
    /// while btlfire is set. A rate of 0 makes the interval infinite, so nothing fires. Rounds
    /// travel at moveSpeed × 200 along z, for example 400 at speed 2.
    /// </summary>
    void btl_fire()
    {
        btlnum = (int)GameUpdateCenter.Playerjipao机炮道具攻速(GamePref.sInstance.jipaoSpeedLevel);
        btl_insTime = 1f / btlnum;
        if (PlayerPengZhuang.btlfire)
        {
            btlstime += Time.deltaTime;
            if (btlstime >= btl_insTime)
            {
                for (int i = 0; i < 2; i++)
                {
                    firebtlprefab = GamePool.btl机枪发射子弹(this);
                    firebtlprefab.transform.position = jipaobtlPos.transform.Find(i.ToString()).transform.position;
                    firebtlprefab.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, moveSpeed * 200f);
                }
                btlstime = 0f;
            }
        }
    }
    /// <summary>
    /// Passes the attack flag to btl_matrix, then parents the bullet under "ZiDanFactory" keeping
    /// its world pose and tags it "ZiDan".
    /// </summary>
    private void Set分别处理GO子弹和PS子弹(GameObject zidan1, int index)
    {
        if (PlayerPengZhuang.attack)
        {
            zidan1.gameObject.GetComponent<btl_matrix>().attack = true;
        }
        zidan1.transform.SetParent(GameObject.Find("ZiDanFactory").transform, true);
        zidan1.tag = "ZiDan";

    }

    #region 内部辅助函数
    /// <summary>
    /// Shows a "+1" popup at the player's screen position: world to screen through threeCamera,
    /// then to canvas-local through the canvas camera. It drifts down 3 units over 1 second, fades
    /// after 0.3 seconds over 0.4 seconds, and the score rises by one.
    /// </summary>
    internal void AddScore分数加一()
    {
        GameObject popup = GamePool.SpawnAddScore分数加一(this);
        popup.transform.SetParent(GameObject.Find("Canvas").transform, false);
        Canvas canvas = GameObject.Find("Canvas").GetComponent<Canvas>();
        RectTransform canvasTransform = GameObject.Find("Canvas").GetComponent<RectTransform>();
        Vector3 screenPos = threeCamera.WorldToScreenPoint(player.transform.position);
        Vector2 ViewportPosition = new Vector2();
        ViewportPosition.Set(screenPos.x, screenPos.y);
        Vector2 screenPos1;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(canvasTransform, ViewportPosition, canvas.worldCamera, out screenPos1);
        popup.GetComponent<RectTransform>().anchoredPosition = screenPos1;
        popup.transform.DOBlendableMoveBy(new Vector3(0, -3, 0), 1f);
        AddOneScore add = popup.GetComponent<AddOneScore>();
        if (!add)
        {
            add = popup.AddComponent<AddOneScore>();
        }
        CanvasGroup canvasgroup = popup.GetComponent<CanvasGroup>();
        if (!canvasgroup)
        {
            canvasgroup = popup.AddComponent<CanvasGroup>();
        }
        canvasgroup.alpha = 1;
        canvasgroup.DOFade(0f, 0.4f).SetDelay(0.3f);
        GamePref.sInstance.currentScore++;
    }
    /// <summary>
    /// Latched by IsWinGame and never cleared here; it stops missiles, the machine gun and the main
    /// gun in FixedUpdate.
    /// </summary>
    internal bool win = false;

    bool isColorChange;

    public Transform WinPosi;
    public GameObject BaoXiang;
    public GameObject BXtip;
    public GameObject BigBoss_caution;
    float BigBoss_animStime = 0f;
    int count老大提示次数 = 0;
    public static bool nextboss = false;
    /// <summary>
    /// Read by boss_ins and ifbossdead to move from small boss to big boss, and then to the finish.
    /// </summary>
    internal bool xiao_bossdead = false;
    internal bool da_bossdead = false;
    int xiao_bossnum = 0;
    int da_bossnum = 0;
    internal float xiao_bossdeadPos;
    GameObject bossPref;

    int count添加一次机炮 = 0;
    int numCount = 0;

    float distance = 5;

    /// <summary>
    /// 随机出不同的数字
    /// </summary>
    /// <param name="max">返回数字范围</param>
    /// <returns></returns>
    private int RandomBuTong随机不同的数字(int max)
    {
        numCount += 1;
        do
        {
            rangeRandomNum = UnityEngine.Random.Range(0, max);

        } while (getRangeNum == rangeRandomNum);
        getRangeNum = rangeRandomNum;
        return getRangeNum;
    }




    int getRangeNum;
    int rangeRandomNum;
    /// <summary>
    /// 透明度变化
    /// </summary>
    /// <param name="go"></param>
    private void DoFade透明度变化(GameObject go)
    {
        Renderer render = go.GetComponent<Renderer>();
        if (!render)
        {
            Renderer[] render2 = go.GetComponentsInChildren<Renderer>();
            foreach (Renderer n in render2)
            {
                n.material.DOFade(1f, 1f);
            }
        }
        else
        {
            render.material.DOFade(1f, 1f);
        }


    }

    /// <summary>
    /// 生成位置偏移量控制
    /// </summary>
    private void DistanceOffset()
    {
        // The clamp pins the step to 100, so each call moves the spawn point 100 forward; the
        // three obstacles laid in Start sit at z -200, -100 and 0.
        distanceOffset -= 2f;
        distanceOffset = Mathf.Clamp(distanceOffset, 100, 100);
        creatQiDian += new Vector3(0f, 0f, distanceOffset);


    }

    int Random1or一1()
    {
        int t = UnityEngine.Random.Range(0, 3);
        if (t == 0)
        {
            return -1;
        }
        else
        {
            return 1;
        }

    }





    void ChangeMaterial改变玻璃材质(GameObject go)
    {
        Material material = DDResourcesDD.Load<Material>("Materials/BoLiMaterial");
        if (go.GetComponent<MeshRenderer>())
        {
            go.GetComponent<MeshRenderer>().material = material;
            return;
        }
        MeshRenderer[] all = go.GetComponentsInChildren<MeshRenderer>();
        foreach (MeshRenderer g in all)
        {
            g.material = material;
        }


    }

    void ChangeMaterial普通材质(GameObject go)
    {
        Material material = DDResourcesDD.Load<Material>("Materials/NoName");
        if (go.GetComponent<MeshRenderer>())
        {
            go.GetComponent<MeshRenderer>().material = material;
            return;
        }
        MeshRenderer[] all = go.GetComponentsInChildren<MeshRenderer>();
        foreach (MeshRenderer g in all)
        {
            g.material = material;
        }

    }
    #endregion
    void YuanZhou圆周()
    {
    }


    internal float xSpeed = 3.5f;
    float ySpeed = 2f;
    float yMinLimit = -180f;
    float yMaxLimit = 180f;
    bool iscancreat = true;
    float clip = -0.105f;

    float x = 0.0f;
    float y = 0.0f;
    Rigidbody rig;
    float oldPos;
    float newPos;
    internal bool issmallboss;
    internal bool isbigboss;
    #region 移动偏移量
    /// <summary>
    /// Wraps once by 360 when outside ±360, then clamps; for example 400 becomes 40, which is then
    /// clamped to min to max.
    /// </summary>
    public static float ClampAngle(float angle, float min, float max)
    {
        if (angle < -360)
            angle += 360;
        if (angle > 360)
            angle -= 360;
        return Mathf.Clamp(angle, min, max);
    }
    #endregion

    #region 角色移动



    /// <summary>
    /// Checking also latches win once the player is within 60 units of the finish marker, so any
    /// caller can flip it; after that it returns true for the rest of the level.
    /// </summary>
    public bool IsWinGame()
    {
        if (Vector3.Distance(player.transform.position, zhongdian.transform.position) <= 60f)
        {
            win = true;
        }

        if (win)
        {
            return true;
        }
        return false;




    }
    /// <summary>
    /// 通关时候主角向前移动
    /// </summary>
    /// <returns></returns>
    private IEnumerator WinGame()
    {
        // Adds 20 luck when Council is nonzero and caps it at 100; 90 becomes 100.
        if (GamePref.sInstance.Council != 0)
        {
            GamePref.sInstance.lucky += 20;
        }
        if (GamePref.sInstance.lucky >= 100)
        {
            GamePref.sInstance.lucky = 100;
        }
        PlayerPengZhuang.DotRotation = true;
        Setting旗子Win动画();
        if (GamePref.sInstance.IsMusicPlay)
        {
            GamePool.WinGame成功音乐(this);
        }
        player.transform.GetChild(0).GetComponent<PlayerPengZhuang>().StateReset初始化状态();
        // Zeroing xSpeed stops steering for the rest of the level.
        xSpeed = 0;
        yield return new WaitForSeconds(.3f);
        // The two moves push WinPosi 800 units further along z.
        WinPosi.transform.position = new Vector3(WinPosi.transform.position.x, WinPosi.transform.position.y, WinPosi.transform.position.z + 300);
        WinPosi.transform.position = new Vector3(WinPosi.transform.position.x, WinPosi.transform.position.y, WinPosi.transform.position.z + 500);
        yield return new WaitForSeconds(1.5f);
        // Setting these two flags makes LoadGame run the unlock on the next frame.
        YesWinGame = true;
        JieSuo_Zhangai = true;
        StopCoroutine(WinGame());
    }

    /// <summary>
    /// Drops the flags two at a time, mirroring the second of each pair, with each pair 0.15
    /// seconds later than the last; qis needs an even length, since qis[i + 1] is read. Six flags
    /// give delays 0, 0.15 and 0.3. It then slides the win banner to local y 0 and starts it
    /// rotating.
    /// </summary>
    void Setting旗子Win动画()
    {
        float num = 0f;
        StartCoroutine(SettingHua终点烟花());
        for (int i = 0; i < qis.Length; i += 2)
        {
            qis[i].transform.DOBlendableLocalRotateBy(new Vector3(0, 0, 40f), 0.2f).SetDelay(num); ;
            qis[i].transform.DOLocalMoveY(-0.623f, 0.2f).SetDelay(num); ;
            qis[i + 1].transform.DOBlendableLocalRotateBy(new Vector3(0, 180, 40), 0.2f).SetDelay(num);
            qis[i + 1].transform.DOLocalMoveY(-0.623f, 0.2f).SetDelay(num);
            num += 0.15f;
        }

        if (DD.DDLang.IsCN_OR_TW())
        {
            if (Xmain.isCH)
            {
                win_CN.transform.DOLocalMoveY(0f, 0.3f);
            }
            else
            {
                win_EN.transform.DOLocalMoveY(0f, 0.3f);
            }
        }
        else
        {
            win_EN.transform.DOLocalMoveY(0f, 0.3f);
        }

        //旋转
        if (DD.DDLang.IsCN_OR_TW())
        {
            if (Xmain.isCH)
            {
                win_CN.GetComponent<ZuanShiRotate>().enabled = true;
            }
            else
            {
                win_EN.GetComponent<ZuanShiRotate>().enabled = true;
            }
        }
        else
        {
            win_EN.GetComponent<ZuanShiRotate>().enabled = true;
        }

    }

    /// <summary>
    /// Turns on the six huas entries in pairs 0.3 seconds apart; huas needs at least six.
    /// </summary>
    IEnumerator SettingHua终点烟花()
    {
        huas[0].gameObject.SetActive(true);
        huas[1].gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        huas[2].gameObject.SetActive(true);
        huas[3].gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        huas[4].gameObject.SetActive(true);
        huas[5].gameObject.SetActive(true);
        StopCoroutine("SettingHua终点烟花");
    }
    IEnumerator Win字体闪烁(GameObject win_字体)
    {
        while (true)
        {
            win_字体.GetComponent<CanvasGroup>().DOFade(1f, 1f);
            yield return new WaitForSeconds(1f);//图片变化到不透明
            win_字体.GetComponent<CanvasGroup>().DOFade(0f, 1f);
            yield return new WaitForSeconds(1f);//图片变化到完全透明
        }

    }

    //这里是存档，把第二个通关的过程写进来，然后通过每一关发来通关信息判断然后解锁障碍
    public void LoadGame()
    {
        // Runs once after the win coroutine sets both flags, then clears JieSuo_Zhangai; only
        // levels 4, 7, 10 and the like unlock a new obstacle.
        if (YesWinGame && JieSuo_Zhangai)
        {
            if (GamePref.sInstance.CurrentLevel % 3 == 1 && GamePref.sInstance.CurrentLevel >= 3)//不是第二关
            {
                JieSuo障碍解锁();
            }
            JieSuo_Zhangai = false;
        }


    }


   


    float R = 0.1f, G = 0.2f, B = 0.3f;
    Color Color颜色渐变()
    {
        Color colorNow = new Color(1f * Mathf.Sin(R * Time.time), 1f * Mathf.Sin(G * Time.time), 1f * Mathf.Sin(B * Time.time));
        return colorNow;
    }

    float num_r = 10f, num_g = 10f, num_b = 10f;
    Color Color渐变()
    {
        if (R >= 0.9f)
        {
            num_r = -10f;
        }
        if (R <= 0.1f)
        {
            num_r = 10f;
        }
        if (G >= 0.9f)
        {
            num_g = -10f;
        }
        if (G <= 0.1f)
        {
            num_g = 10;
        }
        if (B >= 0.9f)
        {
            num_b = -10;
        }
        if (B <= 0.1f)
        {
            num_b = 10;
        }

        R += Time.deltaTime / num_r;
        G += Time.deltaTime / num_g;
        B += Time.deltaTime / num_b;

        Color colorNow = new Color(R, G, B);
        return colorNow;
    }

    void Creat流星拖尾()
    {
        ParticleSystem go = GamePool.Spawn流星Star(this);
        ParticleSystem.MainModule main1 = go.main;
        main1.startColor = colors[color_b];
        ParticleSystem child = go.transform.Find("Particle System").GetComponent<ParticleSystem>();
        ParticleSystem.MainModule main = child.main;
        main.startColor = colors[color_b];
        go.transform.SetParent(starFactory.transform, true);

        int zishuxian = UnityEngine.Random.Range(0, 4);
        int small = UnityEngine.Random.Range(2, 20);
        int big = UnityEngine.Random.Range(2, 20);
        if (zishuxian == 0)
        {
            go.transform.localPosition = Vector3.zero + new Vector3(-small, big);
        }
        else if (zishuxian == 1)
        {
            go.transform.localPosition = Vector3.zero + new Vector3(-small, -big);
        }
        else if (zishuxian == 2)
        {
            go.transform.localPosition = Vector3.zero + new Vector3(small, -big);
        }
        else
        {
            go.transform.localPosition = Vector3.zero + new Vector3(small, big);
        }
        go.transform.localRotation = Quaternion.Euler(0, -90f, 0);
        go.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, -100f);

    }

    void ZhongDian白旗坐标转换Position(GameObject ui, GameObject world)
    {
        Canvas canvas = GameObject.Find("Canvas").GetComponent<Canvas>();
        RectTransform canvasTransform = canvas.GetComponent<RectTransform>();
        Vector3 screenPos = threeCamera.WorldToScreenPoint(world.transform.position);
        Vector2 ViewportPosition = new Vector2();
        ViewportPosition.Set(screenPos.x, screenPos.y);
        Vector2 screenPos1;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(canvasTransform, ViewportPosition, canvas.worldCamera, out screenPos1);
        ui.GetComponent<RectTransform>().anchoredPosition = screenPos1;
    }


    #endregion


    #region Boss
    /// <summary>
    /// Spawns bosses once the quota is cleared. A level that is both a multiple of 5 and
    /// bigboss_ins gets a small boss first and, after it dies, a 2.5-second warning and then the
    /// big boss. Other multiples of 5 and level 3 get just a small boss, and bigboss_ins alone gets
    /// the warning and then the big boss. xiao_bossnum and da_bossnum make each one spawn once.
    /// </summary>
    private void boss_ins()
    {
        if (GamePref.sInstance.CurrentLevel == 3 || GamePref.sInstance.CurrentLevel % 5 == 0 || GamePref.sInstance.CurrentLevel == GamePref.sInstance.bigboss_ins)
        {
            if (GamePref.sInstance.CurrentLevel % 5 == 0 && GamePref.sInstance.CurrentLevel == GamePref.sInstance.bigboss_ins)
            {

                if (xiao_bossnum == 0)
                {
                    if (GamePref.sInstance.smallboss_ins == 99)
                    {
                        // 99 marks no small boss chosen yet; the random pick 0 to 6 is stored back
                        // in GamePref so it stays the same afterwards.
                        GamePref.sInstance.smallboss_ins = UnityEngine.Random.Range(0, 7);
                    }
                    // The small boss appears 1000 beyond the current spawn point.
                    bossPref = Instantiate(small_Boss[GamePref.sInstance.smallboss_ins], new Vector3(0, 0, creatQiDian.z + 1000f), transform.rotation);

                    xiao_bossnum = 1;
                }
                if (xiao_bossdead)
                {
                    Debug.Log("我是不是一直在运行啊？？？？");
                    if (count老大提示次数 == 0)
                    {
                        BigBoss_animStime += Time.deltaTime;
                        BigBoss_caution.SetActive(true);
                    }
                    if (BigBoss_animStime >= 2.5f)
                    {
                        count老大提示次数 = 1;
                        BigBoss_caution.SetActive(false);
                        if (da_bossnum == 0)
                        {
                            // The big boss appears 1000 ahead of the "Player" object, with its
                            // prefab chosen by boss_lvl.
                            bossPref = Instantiate(big_Boss[GamePref.sInstance.boss_lvl], new Vector3(0, 0, GameObject.Find("Player").transform.position.z + 1000f), transform.rotation);
                            da_bossnum = 1;
                        }
                        BigBoss_animStime = 0;
                    }

                }

            }
            else if (GamePref.sInstance.CurrentLevel % 5 == 0 || GamePref.sInstance.CurrentLevel == 3)
            {
                if (xiao_bossnum == 0)
                {
                    if (GamePref.sInstance.smallboss_ins == 99)
                    {
                        GamePref.sInstance.smallboss_ins = UnityEngine.Random.Range(0, 7);
                    }
                    bossPref = Instantiate(small_Boss[GamePref.sInstance.smallboss_ins], new Vector3(0, 0, creatQiDian.z + 1000f), transform.rotation);

                    xiao_bossnum = 1;
                }
            }
            //大Boss
            else if (GamePref.sInstance.CurrentLevel == GamePref.sInstance.bigboss_ins)
            {
                if (count老大提示次数 == 0)
                {
                    BigBoss_caution.SetActive(true);
                    BigBoss_animStime += Time.deltaTime;
                }
                if (BigBoss_animStime >= 2.5f)
                {
                    count老大提示次数 = 1;
                    BigBoss_caution.SetActive(false);
                    if (da_bossnum == 0)
                    {
                            bossPref = Instantiate(big_Boss[GamePref.sInstance.boss_lvl], new Vector3(0, 0, GameObject.Find("Player").transform.position.z + 1000f), transform.rotation);
                        da_bossnum = 1;
                    }
                    BigBoss_animStime = 0f;
                }
            }
        }
    }

    /// <summary>
    /// Places the reward chest and the finish marker once per level, guarded by znum. The chest
    /// sits on the tube floor at height -26, swung to a random angle around the axis, and the
    /// marker is activated ahead of the player so IsWinGame can reach it.
    /// </summary>
    private void ifbossdead()
    {

        if (GamePref.sInstance.CurrentLevel == 3 || GamePref.sInstance.CurrentLevel % 5 == 0 || GamePref.sInstance.CurrentLevel == GamePref.sInstance.bigboss_ins)
        {
            if (GamePref.sInstance.CurrentLevel % 5 == 0 && GamePref.sInstance.CurrentLevel == GamePref.sInstance.bigboss_ins)
            {
                // With both bosses dead the chest goes 500 ahead and the finish 700 ahead of the
                // "Player" object.
                if (xiao_bossdead && da_bossdead && num穿过障碍数量 >= GamePref.sInstance.Num每关所需要生成的障碍数量 && znum == 0)
                {
                    GameObject bx = Instantiate(BaoXiang);
                    bx.transform.position = new Vector3(0, -26, GameObject.Find("Player").transform.position.z + 500f);
                    int rangenum = UnityEngine.Random.Range(0, 360);
                    bx.transform.RotateAround(Vector3.zero, Vector3.forward, rangenum);
                    znum = 1;
                    zhongdian.SetActive(true);
                    zhongdian.transform.localPosition = new Vector3(0, 0, GameObject.Find("Player").transform.position.z + 700f);

                }
            }
            else if (GamePref.sInstance.CurrentLevel == 3 || GamePref.sInstance.CurrentLevel % 5 == 0)
            {
                // Small-boss levels need the small boss dead; the chest goes 400 and the finish
                // 800 ahead.
                if (xiao_bossdead && num穿过障碍数量 >= GamePref.sInstance.Num每关所需要生成的障碍数量 && znum == 0)
                {
                    GameObject bx = Instantiate(BaoXiang);
                    bx.transform.position = new Vector3(0, -26, GameObject.Find("Player").transform.position.z + 400f);
                    int rangenum = UnityEngine.Random.Range(0, 360);
                    bx.transform.RotateAround(Vector3.zero, Vector3.forward, rangenum);
                    znum = 1;
                    zhongdian.SetActive(true);
                    zhongdian.transform.localPosition = new Vector3(0, 0, GameObject.Find("Player").transform.position.z + 800f);
                }
            }
            else if (GamePref.sInstance.CurrentLevel == GamePref.sInstance.bigboss_ins)
            {
                if (da_bossdead && num穿过障碍数量 >= GamePref.sInstance.Num每关所需要生成的障碍数量 && znum == 0)
                {
                    GameObject bx = Instantiate(BaoXiang);
                    bx.transform.position = new Vector3(0, -26, GameObject.Find("Player").transform.position.z + 400f);
                    int rangenum = UnityEngine.Random.Range(0, 360);
                    bx.transform.RotateAround(Vector3.zero, Vector3.forward, rangenum);
                    znum = 1;
                    zhongdian.SetActive(true);
                    zhongdian.transform.localPosition = new Vector3(0, 0, GameObject.Find("Player").transform.position.z + 800f);
                }
            }
        }
        else
        {
            // Ordinary levels wait until the rig is more than 100 past lastPos_Z. Half the time
            // they add a chest 500 ahead with the finish 1200 ahead; otherwise the finish goes
            // just 600 ahead with no chest.
            if (num穿过障碍数量 >= GamePref.sInstance.Num每关所需要生成的障碍数量)
            {
                if (znum == 0)
                {
                    if (base.transform.position.z - lastPos_Z > 100f)
                    {
                        int r = UnityEngine.Random.Range(0, 2);
                        if (r == 1)
                        {
                            GameObject bx = Instantiate(BaoXiang);
                            bx.transform.position = new Vector3(0, -26, base.transform.position.z + 500f);
                            int rangenum = UnityEngine.Random.Range(0, 360);
                            bx.transform.RotateAround(Vector3.zero, Vector3.forward, rangenum);
                            zhongdian.SetActive(true);
                            zhongdian.transform.localPosition = new Vector3(0, 0, base.transform.position.z + 1200);
                        }
                        else
                        {
                            zhongdian.SetActive(true);
                            zhongdian.transform.localPosition = new Vector3(0, 0, base.transform.position.z + 600);
                        }

                        znum = 1;

                    }

                }
            }
        }
    }

    #endregion

}
