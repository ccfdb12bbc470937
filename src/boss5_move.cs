/*
 * Runs boss five once the player's Car touches it. Update either keeps the boss a fixed z distance
 * ahead of the player or, after an hp threshold, flies it off and hides it. Meanwhile FixedUpdate
 * paces an attack loop on the boss child's boss5_attack, held in count. Stage 3 aims at the
 * camera's roll and fires three rounds of three btl_ins shots. Stage 2 turns a full circle while
 * bos5.jiguangattack is set. Stage 1 turns back and calls sanbtl_ins from 2 s to 10 s, then the
 * loop returns to 3. stime adds a 1.5 s pause before each round or stage and is reset when one
 * ends; escaping stops the loop.
 */
using UnityEngine;
using DG.Tweening;

public class boss5_move : MonoBehaviour {

    boss5_attack bos5;
    PlayerController3D pc3;
	void Start () {
        bos5 = this.transform.Find("boss").GetComponent<boss5_attack>();
        pc3 = GameObject.Find("Player").GetComponent<PlayerController3D>();
	}

	void Update () {
        if (isattack)
        {
            run();
        }
	}
    bool MoveOk = true;
    bool isoldZ = true;
    bool animGo = true;
    float stime;
    GameObject btlprefab;
    int attack3_num2 = 0;
    int attack3_num = 0;
    float attack3_time=0;

    float Z;
    float oldZ;
    float newZ;
    //环绕攻击
    void FixedUpdate()
    {
        if (isattack)
        {
            if (!isrun)
            {
                stime += Time.deltaTime;
                if (stime >= 1.5f)
                {
                    move_attack();
                }
            }
            // Called every physics step after contact, even while escaping, since it sits outside
            // the isrun check.
            bos5.jiguang_des();
        }
    }

    //攻击锁定
    void DOmove()
    {
        if (MoveOk)
        {
            // Z keeps the boss angle at aim time; mypos compares it with the camera's roll.
            Z = this.transform.localEulerAngles.z;
            this.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, mypos()), 1f);
            // Cleared so the aiming tween starts once per round; move_attack sets it back when a
            // round of three shots ends.
            MoveOk = false;
        }
    }
    /// <summary>
    /// Picks the tween's end angle: the camera's z, or that value shifted by 360 depending on how
    /// it lies against Z. Example: Z = 10 and camera 300 gives 10 + 180 = 190 &lt; 300, so the end
    /// is -60, a 70 degree turn. When the camera sits exactly 180 from Z, no branch matches and the
    /// boss's own z is returned, so it does not turn.
    /// </summary>
    float mypos()
    {
        if (Z >= 0 && Z <= 180)
        {
           if (Z + 180 < pc3.threeCamera.transform.localEulerAngles.z)
            {
                return pc3.threeCamera.transform.localEulerAngles.z - 360;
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
                return pc3.threeCamera.transform.localEulerAngles.z + 360;
            }
            else if (Z - 180 > pc3.threeCamera.transform.localEulerAngles.z)
            {
                return pc3.threeCamera.transform.localEulerAngles.z;
            }
        }
        return this.transform.localEulerAngles.z;
    }



    #region 逃跑/回血


    internal bool isattack;
    float dis;
    internal bool isrun;
    int count逃跑 = 0;
    void run() 
    {
        //逃跑
        if (GamePref.sInstance.boss_run >0)
        {
            // The threshold depends on boss_run. At 1 the boss escapes at or below 30 % of
            // boss5_oldhp, and count逃跑 limits this to once; at 2 the line is 50 % and at 3 it is
            // 70 %. Example: boss_run 2, boss5_oldhp 1000 and hp 500 give 0.5, so isrun turns on.
            if (this.transform.Find("boss").GetComponent<boss5_attack>().hp / GamePref.sInstance.boss5_oldhp <= 0.3f && count逃跑 == 0 && GamePref.sInstance.boss_run==1 && !isrun)
            {
                isrun = true;
                count逃跑 = 1;
            }
            else if (this.transform.Find("boss").GetComponent<boss5_attack>().hp / GamePref.sInstance.boss5_oldhp <= 0.5f && GamePref.sInstance.boss_run == 2 && !isrun)
            {
                isrun = true;
                count逃跑 =1;
            }
            else if (this.transform.Find("boss").GetComponent<boss5_attack>().hp / GamePref.sInstance.boss5_oldhp <= 0.7f && GamePref.sInstance.boss_run == 3 && !isrun)
            {
                isrun = true;
                count逃跑 = 1;
            }
        }

        // run is called from Update, so both the movement and the escape timer advance once per
        // rendered frame.
        moveGo(isrun);
    }
    //环绕角度角度变360度
    float round()
    {
        return Z + 360;
    }
    void moveGo(bool run) 
    {
        if (run)
        {
            stime逃跑消失时间 += Time.deltaTime;
            // Three seconds into the escape the whole boss is deactivated, which also stops its
            // Update and FixedUpdate.
            if (stime逃跑消失时间 >= 3f)
            {
                this.gameObject.SetActive(false);
            }
            this.transform.Translate(new Vector3(0, 0, 20));
            
        }
        else
        {
            // Keeps the z gap recorded at first contact so the boss moves with the player; x and y
            // stay pinned at zero.
            this.transform.position = new Vector3(0, 0, pc3.transform.position.z + dis);
        }
    }
    int count碰撞次数 = 0;
    int count回血次数 = 0;
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Car")
        {
            isattack = true;
            if (count碰撞次数 == 0)
            {
                count碰撞次数 = 1;
                // Measured only on the first contact, so later touches do not change the follow
                // distance.
                dis = base.transform.position.z - pc3.transform.position.z;
            }
            if (GamePref.sInstance.boss_run < 3)
            {
                if (count回血次数 == 0)
                {
                    Debug.Log("拉萨扩大和卡拉是滴哦按此");
                    // Healing happens once and only when boss_run is below 3: a tenth of max hp.
                    this.transform.Find("boss").GetComponent<boss5_attack>().hp += GamePref.sInstance.boss5_oldhp * 0.1f;
                    count回血次数 =1;
                }
            }
        }
    }

    float stime逃跑消失时间;

    #endregion

    #region 攻击  
    //中轨道攻击
    int count = 3;



    float attack1_time = 0;
    int ranattack2;

    void move_attack()
    {
        if (count == 3)
        {
            DOmove();
            // Shots come 0.6 s apart. The third shot makes attack3_num 3 in the same step, so the
            // round ends at once.
            attack3_time += Time.deltaTime;
            if (attack3_time >= 0.6f)
            {
                if (attack3_num < 3)
                {
                    bos5.btl_ins();
                    attack3_num++;
                }
                attack3_time = 0;
            }
            if (attack3_num == 3)
            {
                MoveOk = true;
                stime = 0;
                attack3_num2++;
                // Each round follows a fresh 1.5 s pause because stime was reset. After three
                // rounds, stage 2 begins.
                if (attack3_num2 < 3)
                {
                    attack3_num = 0;
                }
                else if (attack3_num2 >= 3)
                {
                    count = 2;
                    attack3_num2 = 0;
                    attack3_num = 0;
                }
            }
        }
        else if (count == 2)//右边挥舞
        {
            bos5.jiguang_ins();
            if (bos5.jiguangattack)
            {
                // The start angle and direction are drawn once per turn; isoldZ is set back when
                // the turn ends.
                if (isoldZ)
                {
                   oldZ = this.transform.localEulerAngles.z;
                   newZ = this.transform.localEulerAngles.z;
                   ranattack2 = Random.Range(0, 2);
                   isoldZ = false;
                }
                if (ranattack2 == 0)
                { 
                    // At 2 degrees per physics step, a full 360 degree turn takes 180 steps.
                    newZ += 2f;
                    this.transform.rotation = Quaternion.Euler(0, 0, newZ);
                    if (newZ >= oldZ + 360)
                    {
                        bos5.jiguangattack = false;
                        count = 1;
                        isoldZ = true;
                        stime = 0;
                    }
                }
                else if (ranattack2 == 1)
                {
                    newZ -= 2f;
                    this.transform.rotation = Quaternion.Euler(0, 0, newZ);
                    if (newZ <= oldZ - 360)
                    {
                        bos5.jiguangattack = false;
                        count = 1;
                        isoldZ = true;
                        stime = 0;
                    }
                }
            }
        }
        else if (count == 1)//回原
        {
            mysunGo_Zero();
        }
    }
    void mysunGo_Zero()
    {
        if (animGo)
        {
            // Ends at 0 when above 180 and at 360 otherwise. This runs once, and animGo re-arms it
            // when the stage ends.
            if (this.transform.localEulerAngles.z > 180)
            {
                this.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 0), 2f);
            }
            else if (this.transform.localEulerAngles.z <= 180)
            {
                this.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 360), 2f);
            }
            this.transform.Find("boss").transform.DOLocalMove(new Vector3(0, 0, 0), 2f); 
            bos5.sanhua_tipOff();
            animGo = false;
        }else
        {
            bos5.tip();
            attack1_time += Time.deltaTime;
            // From 2 s on, sanbtl_ins is called in every physics step until the stage ends at 10
            // s.
            if (attack1_time >= 2f)
            {
                bos5.sanbtl_ins();
            }

            // At 10 s the timers and stime reset, animGo re-arms the setup step and count returns
            // to 3 for a new cycle.
            if (attack1_time >= 10f)
            {
                bos5.sanhua_tipOff();
                //动画回位
                this.transform.Find("boss").transform.DOLocalMove(new Vector3(0, -15f, 0), 1f);
                attack1_time = 0;
                stime = 0;
                count = 3;
                bos5.attackover();
                animGo = true;
            }
        }
    }
    #endregion
}
