/*
 * Moves and steers one minion. Until its random lifetime runTime (20 to 24 s) ends or the boss
 * flees, it keeps at least 120 units ahead of the player in z. After that it tweens its child
 * toward the boss's z and sets run. While run is false, FixedUpdate drives swings that each start
 * 2 s after the last one ends. A swing is a laser sweep if rage is set, or ends with one bullet if
 * not. count随机攻击方式 makes FixedUpdate roll rage again after each swing.
 */
using DG.Tweening;
using UnityEngine;

public class boss3_eaemy : MonoBehaviour
{
    private GameObject play;

    private float RotaMove;
    private boss3_attack attack;
    private float runTime;
    private float stime;
    internal bool run;
    internal GameObject mymon;
    /// <summary>
    /// Each minion's own roll: laser or bullets for its next turn.
    /// </summary>
    public bool rage;
    private int count随机攻击方式;

    private float stime逃跑时间;
    private int LR;
    private float du;
    private int count记录随机数;

    // Use this for initialization
    void Start()
    {
        // The integer Random.Range excludes 25, so runTime is a whole number from 20 to 24.
        runTime = Random.Range(20, 25);
        attack = transform.Find("eaemy").GetComponent<boss3_attack>();
        play = GameObject.Find("Player/3DThreeCamera/" + GamePref.sInstance.ChooseName_Player + "/" +
                               GamePref.sInstance.ChooseName_Player);
    }

    // Update is called once per frame
    void Update()
    {
        // A minion whose boss is gone goes with it.
        if (!mymon) { Destroy(gameObject); return; }
        moveGo();
    }

    private void FixedUpdate()
    {
        // stime counts fixed-step time since Start and is compared with runTime in moveGo.
        stime += Time.deltaTime;

        if (!run)
        {
            RotationGo();
        }


        // Runs after RotationGo, so a swing that just finished gets its new rage roll in the same
        // step.
        if (count随机攻击方式 == 0)
        {
            count随机攻击方式 = 1;

            int a = Random.Range(0, 2);
            if (a == 0)
            {
                rage = true;
            }
            else
            {
                rage = false;
            }
        }
    }

    private void moveGo()
    {
        // mymon's parent must carry boss3_move; its isrun sends every minion back at once.
        if (!mymon.transform.parent.GetComponent<boss3_move>().isrun)
        {
            if (stime <= runTime)
            {
                // With the player's parent at z 500 and the minion at 580, the minion is moved to
                // 620.
                if (transform.position.z - play.transform.parent.transform.position.z < 120f)
                {
                    transform.position = new Vector3(transform.position.x, transform.position.y,
                        play.transform.parent.transform.position.z + 120f);
                }
            }
            else if (stime > runTime)
            {
                attack.transform.DOMove(new Vector3(0f, 0f, mymon.transform.position.z), 5f);
                run = true;
            }
        }
        else
        {
            attack.transform.DOMove(new Vector3(0f, 0f, mymon.transform.position.z), 5f);
            run = true;
        }
    }

    private void RotationGo()
    {
        RotaMove += Time.deltaTime;
        if (RotaMove >= 2)
        {
            // The target roll and whether the laser door jg[0] is shown are chosen once per swing.
            // The target is offset from the current roll in the direction given by LR.
            if (count记录随机数 == 0)
            {
                LR = Random.Range(0, 2);
                if (LR == 1)
                {
                    du = transform.localEulerAngles.z + Random.Range(50, 100f);
                }
                else
                {
                    du = transform.localEulerAngles.z + Random.Range(-50, -100f);
                }

                count记录随机数 = 1;

                if (rage)
                {
                    attack.jg[0].SetActive(true);
                }
            }

            if (rage)
            {
                attack.BtlJG();
            }

            // Eases 2% of the remaining angle per step and snaps once within 1°.
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(0, 0, du), 0.02f);
            if (Quaternion.Angle(Quaternion.Euler(0, 0, du), transform.rotation) < 1f)
            {
                transform.rotation = Quaternion.Euler(0, 0, du);

                if (!rage)
                {
                    attack.btl_ins();
                    count随机攻击方式 = 0;
                }
                else
                {
                    attack.jg[0].SetActive(false);

                    count随机攻击方式 = 0;
                }


                // Clearing RotaMove makes the next swing wait 2 s.
                RotaMove = 0;
                count记录随机数 = 0;
            }
        }
    }
}
