/*
 * Drives a boss that, after its first contact with a "Car" collider, keeps a z offset ahead of the
 * player, cycles three firing patterns, drops pickups every five seconds, and may flee once its hp
 * falls below a share of oldhp. OnTriggerEnter sets isattack and records dis, mydis and losedis.
 * Each frame, AttackDis eases mydis toward one of those limits, and run checks the flee rule
 * before moveGo places the object. FixedUpdate runs attack_3 and pickup spawning only while not
 * fleeing. attack_3 is a state machine on count攻击状态 whose patterns share stimeBB, count攻击提示 and
 * the bboss.btl_fire call.
 */
using UnityEngine;

public class bigboss_move : MonoBehaviour
{

    /// <summary>
    /// Set to 2 in Start; FixedUpdate runs the attack patterns and pickup spawning only while it is
    /// 2.
    /// </summary>
    private int Mystatus;

    internal int status;
    private bool ischange;
    private float stime;

    private missile mis;
    private big_boss bboss;
    private eaemy_factory eaemyf;

    internal bool isrun;
    private int count逃跑;
    private PlayerController3D pc3;
    /// <summary>
    /// dis is the z gap from boss to Car at first contact and losedis is that gap minus 50. mydis
    /// is the current offset that AttackDis moves between them and moveGo applies.
    /// </summary>
    private float dis;
    private float mydis;
    private float losedis;
    [SerializeField] private bool closeAttack;
    /// <summary>
    /// Seconds spent fleeing; at 3 the object is deactivated.
    /// </summary>
    private float stime逃跑消失时间;
    internal bool isattack;
    public GameObject attack_tip;


    private int count攻击提示;
    private ParticleSystem tip;

    private float stimeBB;
    private float Z;
    private int count;

    internal bool attack;
    private float stime攻击状态1;
    /// <summary>
    /// Current pattern of attack_3: 1 aimed volleys, 2 sweeping fire, 3 spinning fire, run in the
    /// order 1, 2, 3, 1.
    /// </summary>
    internal int count攻击状态 = 1;
    /// <summary>
    /// Shots left in the current volley of pattern 1; set back to 3 after each volley.
    /// </summary>
    private int xiao_btlnum = 3;
    /// <summary>
    /// Volleys left in pattern 1; at 0 the pattern switches to 2, so pattern 1 fires 9 shots in
    /// all.
    /// </summary>
    private int count攻击状态次数 = 3;

    private int count2;
    private int count2记录坐标;
    private float oldz旧的位置;

    private float btlIns_time;

    private float myz;
    private float oldmyz;
    private int ran;

    private int count3;
    private int count3记录坐标;
    private float stime攻击状态3;
    private int count回血次数;
    private int count碰撞次数;
    private float stime生成道具时间;
    private int count生成道具类型;
    private GameObject Prefab;
    private int count碰到了;

    // Use this for initialization
    void Start()
    {
        pc3 = GameObject.Find("Player").GetComponent<PlayerController3D>();
        mis = GameObject.Find("Player").GetComponent<missile>();
        bboss = transform.Find("big_boss").GetComponent<big_boss>();
        Mystatus = 2;
    }

    // Update is called once per frame
    void Update()
    {
        // AttackDis also runs before first contact; with dis, mydis and losedis all 0, neither
        // branch changes anything.
        AttackDis();
        if (isattack)
        {
            run();
        }
    }


    private void FixedUpdate()
    {
        // isrun stops the patterns and the pickups as soon as the boss starts to flee.
        if (!isrun && isattack && Mystatus == 2)
        {
            attack_3();
            DaoJu道具生成();
        }
    }

    private void run()
    {
        if (GamePref.sInstance.boss_run > 0)
        {
            // Flee threshold depends on boss_run: 1 flees at 30% of oldhp, 2 at 50%, 3 at 70%.
            // Only boss_run 1 also checks count逃跑, so that branch fires only once.
            if (transform.Find("big_boss").GetComponent<big_boss>().hp /
                transform.Find("big_boss").GetComponent<big_boss>().oldhp <=
                0.3f && count逃跑 == 0 && GamePref.sInstance.boss_run == 1 && !isrun)
            {
                isrun = true;
                count逃跑 = 1;
            }
            else if (transform.Find("big_boss").GetComponent<big_boss>().hp /
                     transform.Find("big_boss").GetComponent<big_boss>().oldhp <=
                     0.5f && GamePref.sInstance.boss_run == 2 && !isrun)
            {
                isrun = true;
                count逃跑 = 1;
            }
            else if (transform.Find("big_boss").GetComponent<big_boss>().hp /
                     transform.Find("big_boss").GetComponent<big_boss>().oldhp <=
                     0.7f && GamePref.sInstance.boss_run == 3 && !isrun)
            {
                isrun = true;
                count逃跑 = 1;
            }
        }

        // moveGo runs every frame after the checks, whether or not a flee has started.
        moveGo(isrun);
    }

    private void moveGo(bool run)
    {
        if (run)
        {
            stime逃跑消失时间 += Time.deltaTime;
            if (stime逃跑消失时间 >= 3)
            {
                gameObject.SetActive(false);
            }

            // The step is per frame and not scaled by time, so the boss moves 20 units along its
            // own z each frame until it is deactivated.
            transform.Translate(0, 0, 20);
        }
        else if (transform.Find("big_boss").GetComponent<big_boss>().hp > 0)
        {
            // x and y are pinned to 0. With the player at z 700 and mydis 300, the boss sits at z
            // 1000. Once hp reaches 0 the position stops updating.
            transform.position = new Vector3(0, 0, pc3.player.transform.position.z + mydis);
        }
    }


    /// <summary>
    /// Moves mydis 5 units per frame toward dis when closeAttack is false, or toward losedis when
    /// it is true, and clamps at the target. With dis 300, losedis 250 and closeAttack true, it
    /// goes 300, 295 and so on, reaching 250 after ten frames.
    /// </summary>
    private void AttackDis()
    {
        if (!closeAttack)
        {
            if (mydis < dis)
            {
                mydis += 5;
                if (mydis >= dis)
                {
                    mydis = dis;
                }
            }
        }
        else if (closeAttack && mydis > losedis)
        {
            mydis -= 5;
            if (mydis <= losedis)
            {
                mydis = losedis;
            }
        }
    }


    private void attack_1()
    {
    }

    private void attack_2()
    {
    }

    private void attack_3()
    {
        // attack_3 runs from FixedUpdate, so Time.deltaTime here is the fixed step. Pattern 1
        // waits 1.5 s on stimeBB. It then samples the camera roll into Z once per volley and eases
        // toward it by 6% of the remaining angle each step.
        if (count攻击状态 == 1)
        {
            stimeBB += Time.deltaTime;
            if (stimeBB >= 1.5f)
            {
                if (count == 0)
                {
                    Z = transform.localEulerAngles.z;
                    Z = pc3.threeCamera.transform.localEulerAngles.z;
                    count = 1;
                }

                if (count == 1)
                {

                    transform.rotation =
                        Quaternion.Slerp(transform.rotation, Quaternion.Euler(0, 0, Z),
                            0.06f);
                }

                // stime holds off each volley for 1 s. After that a shot fires every 0.4 s, so a
                // volley of three ends about 2.2 s after it starts.
                stime += Time.deltaTime;
                if (stime >= 1 && xiao_btlnum > 0)
                {
                    stime攻击状态1 += Time.deltaTime;
                    // count攻击提示 allows one warning particle per shot and is cleared when that shot
                    // fires.
                    if (count攻击提示 == 0)
                    {
                        count攻击提示 = 1;
                        tip = GamePool.bigboss攻击提示粒子(this);
                        tip.transform.position = attack_tip.transform.position;
                        tip.transform.SetParent(attack_tip.transform);
                        tip.transform.localScale = Vector3.one * 5;
                    }

                    if (stime攻击状态1 >= 0.4f)
                    {
                        bboss.btl_fire();
                        xiao_btlnum -= 1;
                        stime攻击状态1 = 0;
                        count攻击提示 = 0;
                    }
                }

                // Clearing count and stime makes the next volley sample the camera roll again and
                // wait its 1 s again.
                if (xiao_btlnum == 0)
                {
                    xiao_btlnum = 3;
                    count攻击状态次数 -= 1;
                    stime攻击状态1 = 0;
                    count攻击提示 = 0;
                    count = 0;
                    stime = 0;
                }

                // stimeBB is not cleared here, so pattern 2 starts on the next step without its
                // own 1.5 s wait. closeAttack is re-rolled, sending the boss toward dis or
                // losedis.
                if (count攻击状态次数 == 0)
                {
                    count攻击状态次数 = 3;
                    xiao_btlnum = 3;
                    count攻击状态 = 2;
                    stime攻击状态1 = 0;
                    count = 0;
                    stime = 0;
                    // The integer Random.Range excludes its upper bound, so a is 0 or 1.
                    int a = Random.Range(0, 2);
                    if (a == 0)
                    {
                        closeAttack = true;
                    }
                    else
                    {
                        closeAttack = false;
                    }
                }
            }
        }
        else if (count攻击状态 == 2)
        {
            stimeBB += Time.deltaTime;
            if (stimeBB >= 1.5f)
            {
                if (count2记录坐标 == 0)
                {
                    count2记录坐标 = 1;
                    // Records the roll at the start of each sweep and uses it as the centre.
                    oldz旧的位置 = transform.localEulerAngles.z;
                }

                btlIns_time += Time.deltaTime;
                if (count攻击提示 == 0)
                {
                    count攻击提示 = 1;
                    tip = GamePool.bigboss攻击提示粒子(this);
                    tip.transform.position = attack_tip.transform.position;
                    tip.transform.SetParent(attack_tip.transform);
                    tip.transform.localScale = Vector3.one * 5;
                }

                // Shots fire every 0.5 s for the whole sweep, whatever the swing is doing.
                if (btlIns_time >= 0.5f)
                {
                    bboss.btl_fire();
                    btlIns_time = 0;
                    count攻击提示 = 0;
                }

                // Five legs aim in turn at oldz-50, +50, -50, +50 and -50. Each eases 5% per step
                // and snaps once within 3°. With oldz at 10, the targets are -40, 60, -40, 60,
                // -40.
                if (count2 == 0)
                {
                    transform.rotation =
                        Quaternion.Slerp(transform.rotation, Quaternion.Euler(0, 0, oldz旧的位置 - 50),
                            0.05f);
                    if (Quaternion.Angle(transform.rotation, Quaternion.Euler(0, 0, oldz旧的位置 - 50)) < 3)
                    {
                        transform.rotation = Quaternion.Euler(0, 0, oldz旧的位置 - 50);
                        count2 = 1;
                    }
                }
                else if (count2 == 1)
                {
                    transform.rotation =
                        Quaternion.Slerp(transform.rotation, Quaternion.Euler(0, 0, oldz旧的位置 + 50),
                            0.05f);
                    if (Quaternion.Angle(transform.rotation, Quaternion.Euler(0, 0, oldz旧的位置 + 50)) < 3)
                    {
                        transform.rotation = Quaternion.Euler(0, 0, oldz旧的位置 + 50);
                        count2 = 2;
                    }
                }
                else if (count2 == 2)
                {
                    transform.rotation =
                        Quaternion.Slerp(transform.rotation, Quaternion.Euler(0, 0, oldz旧的位置 - 50),
                            0.05f);
                    if (Quaternion.Angle(transform.rotation, Quaternion.Euler(0, 0, oldz旧的位置 - 50)) < 3)
                    {
                        transform.rotation = Quaternion.Euler(0, 0, oldz旧的位置 - 50);
                        count2 = 3;
                    }
                }
                else if (count2 == 3)
                {
                    transform.rotation =
                        Quaternion.Slerp(transform.rotation, Quaternion.Euler(0, 0, oldz旧的位置 + 50),
                            0.05f);
                    if (Quaternion.Angle(transform.rotation, Quaternion.Euler(0, 0, oldz旧的位置 + 50)) < 3)
                    {
                        transform.rotation = Quaternion.Euler(0, 0, oldz旧的位置 + 50);
                        count2 = 4;
                    }
                }
                else if (count2 == 4)
                {
                    transform.rotation =
                        Quaternion.Slerp(transform.rotation, Quaternion.Euler(0, 0, oldz旧的位置 - 50),
                            0.05f);
                    if (Quaternion.Angle(transform.rotation, Quaternion.Euler(0, 0, oldz旧的位置 - 50)) < 3)
                    {
                        transform.rotation = Quaternion.Euler(0, 0, oldz旧的位置 - 50);
                        count2 = 0;
                        count2记录坐标 = 0;
                        // Clearing stimeBB makes pattern 3 wait its full 1.5 s.
                        count攻击状态 = 3;
                        stimeBB = 0;
                        count攻击提示 = 0;
                    }
                }
            }
        }
        else if (count攻击状态 == 3)
        {
            stimeBB += Time.deltaTime;
            if (stimeBB >= 1.5f)
            {
                if (count3 == 0)
                {
                    // Records the start roll and picks a spin direction once per spin; the flag is
                    // cleared when the spin finishes.
                    if (count3记录坐标 == 0)
                    {
                        myz = transform.localEulerAngles.z;
                        oldmyz = transform.localEulerAngles.z;
                        ran = Random.Range(0, 2);
                        count3记录坐标 = 1;
                    }

                    // Each step turns 3°, so a full turn takes 120 steps, which is 2.4 s at a 0.02
                    // s fixed step. A shot fires every 0.4 s while turning.
                    if (ran == 0)
                    {
                        myz += 3;
                        transform.rotation = Quaternion.Euler(0, 0, myz);
                        if (myz >= oldmyz + 360)
                        {
                            count3 = 1;
                        }
                    }
                    else if (ran == 1)
                    {
                        myz -= 3;
                        transform.rotation = Quaternion.Euler(0, 0, myz);
                        if (myz <= oldmyz - 360)
                        {
                            count3 = 1;
                        }
                    }
                }

                // count3 is checked again, so the reset below runs in the same step the turn
                // completes.
                if (count3 == 0)
                {
                    stime攻击状态3 += Time.deltaTime;
                    if (count攻击提示 == 0)
                    {
                        count攻击提示 = 1;
                        tip = GamePool.bigboss攻击提示粒子(this);
                        tip.transform.position = attack_tip.transform.position;
                        tip.transform.SetParent(attack_tip.transform);
                        tip.transform.localScale = Vector3.one * 5;
                    }

                    if (stime攻击状态3 >= 0.4f)
                    {
                        count攻击提示 = 0;
                        bboss.btl_fire();
                        stime攻击状态3 = 0;
                    }
                }
                else
                {
                    // Pattern 1 now waits 1.5 s on stimeBB again, and closeAttack is re-rolled as
                    // at the end of pattern 1.
                    stimeBB = 0;
                    stime攻击状态3 = 0;
                    count3 = 0;
                    count3记录坐标 = 0;
                    stime = 0;
                    count攻击状态 = 1;
                    count攻击提示 = 0;
                    int a = Random.Range(0, 2);
                    if (a == 0)
                    {
                        closeAttack = true;
                    }
                    else
                    {
                        closeAttack = false;
                    }
                }
            }
        }
    }

    private void DaoJu道具生成()
    {
        // A pickup spawns every 5 s of fixed-step time while the patterns run.
        stime生成道具时间 += Time.deltaTime;
        if (stime生成道具时间 >= 5)
        {
            stime生成道具时间 = 0;

            // The integer range gives 1 to 7, one value per case.
            count生成道具类型 = Random.Range(1, 8);
            switch (count生成道具类型)
            {
                case 1:
                    Prefab = GamePool.DaoJu火力道具模型(this);
                    // Each pickup is placed 27 units below the axis and 200 ahead of the boss, and
                    // turned with the boss's roll. It is then swung about the world z axis through
                    // the origin by a random whole angle from 0 to 358, landing at a random spot
                    // around the axis.
                    Prefab.transform.position= new Vector3(0, -27, transform.position.z + 200);
                    Prefab.transform.rotation = Quaternion.Euler(transform.localEulerAngles.z - 92.063f, -90, 90);
                    Prefab.transform.RotateAround(Vector3.zero, Vector3.forward, Random.Range(0, 359));
                    Prefab.GetComponent<DaoJuController>().leixing = DaoJu_LeiXing.attackup;
                    // Layer 0 is Unity's Default layer.
                    Prefab.layer = 0;
                    count生成道具类型 = 0;
                    break;
                case 2:
                    Prefab = GamePool.DaoJu攻速道具模型(this);
                    Prefab.transform.position= new Vector3(0, -27, transform.position.z + 200);
                    Prefab.transform.rotation = Quaternion.Euler(transform.localEulerAngles.z - 92.063f, -90, 90);
                    Prefab.transform.RotateAround(Vector3.zero, Vector3.forward, Random.Range(0, 359));
                    Prefab.GetComponent<DaoJuController>().leixing = DaoJu_LeiXing.attackspeed;
                    Prefab.layer = 0;
                    count生成道具类型 = 0;
                    break;
                case 3:
                    Prefab = GamePool.DaoJu导弹道具模型(this);
                    // The missile pickup alone is placed level with the boss in z, and its angle
                    // can reach 359.
                    Prefab.transform.position = new Vector3(0, -27, transform.position.z);
                    Prefab.transform.rotation = Quaternion.Euler(transform.localEulerAngles.z - 92.063f, -90, 90);

                    Prefab.transform.RotateAround(new Vector3(0, 0, 0), Vector3.forward, Random.Range(0, 360));
                    Prefab.GetComponent<DaoJuController>().leixing = DaoJu_LeiXing.missile;
                    Prefab.layer = 0;
                    count生成道具类型 = 0;
                    break;
                case 4:
                    Prefab = GamePool.DaoJu机枪道具模型(this);
                    Prefab.transform.position= new Vector3(0, -27, transform.position.z + 200);
                    Prefab.transform.rotation = Quaternion.Euler(transform.localEulerAngles.z - 92.063f, -90, 90);
                    Prefab.transform.RotateAround(Vector3.zero, Vector3.forward, Random.Range(0, 359));
                    Prefab.GetComponent<DaoJuController>().leixing = DaoJu_LeiXing.stutterer;
                    Prefab.layer = 0;
                    count生成道具类型 = 0;
                    break;
                case 5:
                    Prefab = GamePool.DaoJu无敌道具模型(this);
                    Prefab.transform.position= new Vector3(0, -27, transform.position.z + 200);
                    Prefab.transform.rotation = Quaternion.Euler(transform.localEulerAngles.z - 92.063f, -90, 90);
                    Prefab.transform.RotateAround(Vector3.zero, Vector3.forward, Random.Range(0, 359));
                    Prefab.GetComponent<DaoJuController>().leixing = DaoJu_LeiXing.smash;
                    Prefab.layer = 0;
                    count生成道具类型 = 0;
                    break;
                case 6:
                    Prefab = GamePool.DaoJu恢复道具模型(this);
                    Prefab.transform.position= new Vector3(0, -27, transform.position.z + 200);
                    Prefab.transform.rotation = Quaternion.Euler(transform.localEulerAngles.z - 92.063f, -90, 90);
                    Prefab.transform.RotateAround(Vector3.zero, Vector3.forward, Random.Range(0, 359));
                    Prefab.GetComponent<DaoJuController>().leixing = DaoJu_LeiXing.hpup;
                    Prefab.layer = 0;
                    count生成道具类型 = 0;
                    break;
                case 7:
                    Prefab = GamePool.DaoJu磁铁道具模型(this);
                    Prefab.transform.position= new Vector3(0, -27, transform.position.z + 200);
                    Prefab.transform.rotation = Quaternion.Euler(transform.localEulerAngles.z - 92.063f, -90, 90);
                    Prefab.transform.RotateAround(Vector3.zero, Vector3.forward, Random.Range(0, 359));
                    Prefab.GetComponent<DaoJuController>().leixing = DaoJu_LeiXing.citie;
                    Prefab.layer = 0;
                    count生成道具类型 = 0;
                    break;
            }
        }
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Car")
        {
            // count碰撞次数 lets only the first Car contact set up the distances. With the boss at z
            // 1000 and the Car at 700, this gives dis 300, mydis 300 and losedis 250.
            if (count碰撞次数 == 0)
            {
                count碰到了++;
                isattack = true;
                dis = transform.position.z - other.gameObject.transform.position.z;
                mydis = dis;
                losedis = dis - 50;
                count碰撞次数 = 1;
            }

            // The heal below happens at most once, and only when boss_run is below 3.
            if (GamePref.sInstance.boss_run < 3)
            {
                if (count回血次数 == 0)
                {
                    // The effect is parented under big_boss. A huifuPos is added if missing and
                    // pointed at big_boss.
                    var j = GamePool.huifu回血(this);
                    j.transform.rotation = Quaternion.Euler(-90, 0, 180);
                    j.transform.localScale = Vector3.one * 10;
                    j.transform.SetParent(transform.Find("big_boss").transform);
                    j.transform.localPosition = new Vector3(0f, 0f, 0.166f);
                    j.name = "bosshpup";
                    if (!j.GetComponent<huifuPos>())
                    {
                        j.gameObject.AddComponent<huifuPos>();
                    }

                    j.gameObject.GetComponent<huifuPos>().play = transform.Find("big_boss").gameObject;
                    // Adds 10% of boss0_hp, so 5000 gives +500; nothing here caps the result at
                    // oldhp.
                    transform.Find("big_boss").GetComponent<big_boss>().hp +=
                        GamePref.sInstance.boss0_hp * 0.1f;
                    count回血次数 = 1;
                }
            }
        }
    }


    /// <summary>
    /// For Z from 0 to 180, the camera roll is shifted down by 360 when it is more than 180° above
    /// Z, so Z 10 with camera roll 350 gives -10. If no comparison matches, for instance at exactly
    /// Z+180, the boss's own roll is returned.
    /// </summary>
    private float mypos()
    {
        if (Z >= 0 && Z <= 180)
        {
            if (Z + 180 < pc3.threeCamera.transform.localEulerAngles.z)
            {
                return pc3.threeCamera.transform.localEulerAngles.z - 360f;
            }
            else if (Z + 180 > pc3.threeCamera.transform.localEulerAngles.z)
            {
                return pc3.threeCamera.transform.localEulerAngles.z;
            }
        }
        else if (Z > 180 && Z <= 365.9)
        {
            if (Z - 180 < pc3.threeCamera.transform.localEulerAngles.z)
            {
                return pc3.threeCamera.transform.localEulerAngles.z + 360f;
            }
            else if (Z - 180 > pc3.threeCamera.transform.localEulerAngles.z)
            {
                return pc3.threeCamera.transform.localEulerAngles.z;
            }
        }

        return transform.localEulerAngles.z;
    }
}
