/*
 * Moves the small boss and picks its attacks. A Car contact records the player and the z gap. From
 * then on, Update holds the boss that far ahead while the player lives, and FixedUpdate runs
 * attack_1. attack_1 and small_boss trade control through sboss.Overfire: while it is set, the
 * boss waits 1 s, then draws one of two attacks, which runs until Overfire is set again. Mode 0
 * turns toward the player's roll and calls smallattack; mode 1 sweeps half a turn while calling
 * btl_fire.
 */
using UnityEngine;
using DG.Tweening;

public class smallboss_move : MonoBehaviour {
    int Mystatus;
    internal int status;
    bool ischange;
    float stime;
    small_boss sboss;
	// Use this for initialization
	void Start () {
        sboss = this.transform.Find("small_boss").GetComponent<small_boss>();
        Mystatus = 2;
	}
	
	// Update is called once per frame
	void Update () {
        if (this.isattack)
        {
            // Needs the chosen model at this path to read its dead flag.
            if (!GameObject.Find("Player/3DThreeCamera/"+GamePref.sInstance.ChooseName_Player+"/" + GamePref.sInstance.ChooseName_Player).GetComponent<PlayerPengZhuang>().isdead)
            {
                this.transform.position = new Vector3(0, 0, player.transform.position.z + dis);
            }
        }
    }
    float dis;
    GameObject player;
    internal int ider_attack_num;
    internal bool isIder;//方向追踪
    internal bool isattack;
    void FixedUpdate()
    {
            if (this.isattack)
            {
                attack_1();
            }
    }




    #region 方法

    void homingposi()//追踪
    {
    }

    int left_one = 0;
    float z_one;
    float z_two; 
    void Ider()
    {
        Debug.Log(ider_attack_num);
        isIder = true;
        if (ider_attack_num >= 3)
        {
            int i = 0;
            if (i == 0)
            {
                this.transform.rotation = Quaternion.Euler(0, 0, rotacount_Left());
            }
        }
    }

    float countNexTime;
    int count攻击状态;
    void attack_1()
    {
        // Fields start at zero and Overfire at false, so the first attack is mode 0 with no wait.
        if (sboss.Overfire)
        {
            countNexTime += Time.deltaTime;
            if (countNexTime >= 1f)
            {
                count记录坐标 = 0;
                // Random.Range with ints excludes the top, so this gives 0 or 1.
                count攻击状态 = Random.Range(0, 2);
                sboss.Overfire = false;
                countNexTime = 0;
            }
        }
        if (count攻击状态 == 0 && sboss.Overfire==false)
        {
            if (count记录坐标 == 0)
            {
                // The target is the z rotation of the player's grandparent, read once per attack
                // while count记录坐标 is 0.
                pz = player.transform.parent.parent.transform.localEulerAngles.z;
                count记录坐标 = 1;
            }
            // Each physics step closes 6 % of the remaining angle, so the turn slows near the
            // target. Within 3 degrees it snaps, and smallattack then runs every step until it
            // sets Overfire.
            this.transform.rotation = Quaternion.Slerp(this.transform.rotation, Quaternion.Euler(0, 0, pz), 0.06f);
            if (Quaternion.Angle(this.transform.rotation, Quaternion.Euler(0, 0, pz)) < 3f)
            {
                this.transform.rotation = Quaternion.Euler(0, 0, pz);
                sboss.smallattack(0);//调用攻击
            }
        }else if (count攻击状态 == 1 && sboss.Overfire==false)//往左右扫射
        {
            if (this.count记录坐标 == 0)
            {
                pz = player.transform.parent.parent.transform.localEulerAngles.z;
                mz = this.transform.localEulerAngles.z;
                // The tweens below move the quaternion's four numbers straight to the end, so the
                // last sweep's tweens are stopped and the start is set to mz's own quaternion:
                // toward mz + 180 it turns up, toward mz - 180 down, whichever sign the last turn
                // left the rotation in.
                this.transform.DOKill();
                this.transform.localRotation = Quaternion.Euler(0, 0, mz);
                this.count记录坐标 = 1;
            }
           // The sweep turns up by 180 when mz is below pz and down otherwise. Example: mz 30 with
           // pz 100 ends at 210, and mz 200 with pz 100 ends at 20.
           if (mz < pz)
            {
                // Every step of the sweep starts this 4 s tween again toward the same end.
                this.transform.DORotateQuaternion(Quaternion.Euler(0, 0, mz + 180), 4f);
                sboss.btl_fire(0.4f);
                if (Quaternion.Angle(this.transform.rotation, Quaternion.Euler(0, 0, mz + 180)) < 3f)
                {
                    this.sboss.Overfire = true;
                    this.transform.rotation = Quaternion.Euler(0, 0, mz + 180);
                }
            }else
           {
               this.transform.DORotateQuaternion(Quaternion.Euler(0, 0, mz - 180), 4f);
               sboss.btl_fire(0.4f);
               if (Quaternion.Angle(this.transform.rotation, Quaternion.Euler(0, 0, mz - 180)) < 3f)
              {
                  this.sboss.Overfire = true;
                  this.transform.rotation = Quaternion.Euler(0, 0, mz - 180);
              }
           }
        }
    }
//角度记录值
    int count记录坐标=0;
    float pz;
    float mz;

    #endregion

    #region 碰撞
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Car")
        {
            // The gap and player are stored again on every Car contact.
            dis = this.transform.position.z - other.transform.position.z;
            player = other.gameObject;
            this.isattack = true;
        }
    }
    #endregion

    /// <summary>
    /// Each call adds 5 degrees to the current z and stops at z_one + 45. There it clears
    /// ider_attack_num and left_one, so the next call takes a new base.
    /// </summary>
    float rotacount_Left()
    {
        if (left_one == 0)//将角度值赋值给小boss
        {
            z_one = this.transform.localEulerAngles.z;
            if ((z_one + 45) >= 3)
            {
                z_one = 0;
            }
            left_one = 1;
        }
        float r = this.transform.localEulerAngles.z;
        r += 5f;
        if (r >= z_one + 45)
        {
            r = z_one + 45;
            ider_attack_num = 0;
            left_one = 0;
        }
        return r;
    }
}
