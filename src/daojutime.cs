/*
 * Drives one power-up timer icon in the list held by the player's XDaoJu. It shows the picture for
 * daojuname, stacks itself by its index in xdj.daoju_gb and shows the remaining time as four bars.
 * While time remains, it keeps the matching static flag on PlayerPengZhuang true. When stime
 * reaches zero, or PlayerController3D.win is set, it leaves the list, clears the flag and destroys
 * itself. stime must be set before Start, which copies it into stime1 as the full duration.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class daojutime : MonoBehaviour
{
    private XDaoJu xdj;
    internal float stime;
    [SerializeField]
    internal string daojuname;
    // 每个道具的倒计时
    private float stime1;
    /// <summary>
    /// Shield pulse value that moves between 0 and 0.55; back says whether it is currently rising.
    /// </summary>
    private float Saturation;
    private bool back;

    void Start()
    {
        // Needs an active object named Player that carries XDaoJu, or later calls on xdj throw.
        xdj = GameObject.Find("Player").GetComponent<XDaoJu>();
        stime1 = stime;

        myleixing();
    }

    void Update()
    {


    }

    /// <summary>
    /// Time.deltaTime inside FixedUpdate returns the fixed step. Because mysun runs before desMy,
    /// the bars show the time left before this step's decrement.
    /// </summary>
    void FixedUpdate()
    {

        posmy();
        mysun();
        desMy();
    }
    //效果消除
    void desMy()
    {
        stime -= Time.deltaTime;
        if (GameObject.Find("Player").GetComponent<PlayerController3D>().win == true)
        {
            stime = 0;
        }
        if (stime <= 0)
        {
            // The icon leaves the list before it is destroyed, so the icons after it move up one
            // slot on the next step: index 2 goes from −300 to −150.
            xdj.daoju_gb.Remove(gameObject);

            switch (daojuname)
            {
                case "attackup":

                    PlayerPengZhuang.attackup = false;
                    break;
                case "attack":

                    PlayerPengZhuang.attack = false;
                    break;
                case "btlfire":

                    PlayerPengZhuang.btlfire = false;
                    break;
                case "iswudi":
                    PlayerPengZhuang.iswudi = false;
                    // Ending invincibility also clears isJiSui on the player's PlayerPengZhuang
                    // child.
                    GameObject.Find("Player").GetComponentInChildren<PlayerPengZhuang>().isJiSui = false;
                    break;
                case "isQiu":

                    PlayerPengZhuang.isQiu球形检测 = false;
                    break;

            }
            Destroy(gameObject);

        }
        else
        {
            // The flag is set again on every step while time remains, so if another timer of the
            // same type expires and clears it, this one restores it on the next step.
            switch (daojuname)
            {
                case "attackup":

                    PlayerPengZhuang.attackup = true;
                    break;
                case "attack":

                    PlayerPengZhuang.attack = true;
                    break;
                case "btlfire":

                    PlayerPengZhuang.btlfire = true;
                    break;
                case "iswudi":
                    PlayerPengZhuang.iswudi = true;
                    break;
                case "isQiu":

                    PlayerPengZhuang.isQiu球形检测 = true;
                    break;

            }
        }
    }
    //道具排队
    void posmy()
    {
        for (int a = 0; a < xdj.daoju_gb.Count; a++)
        {
            if ((gameObject) == xdj.daoju_gb[a])
            {
                // Each slot sits 150 units below the one before it, eased into place over 0.5 s.
                transform.DOLocalMoveY(a * -150, 0.5f);
            }
        }

    }
    void mysun()
    {
        //设为道具剩余时间的几倍。进度显示
        if (stime / stime1 > 0.75f)
        {
            transform.Find("green_BG/0").gameObject.SetActive(true);
            transform.Find("green_BG/1").gameObject.SetActive(true);
            transform.Find("green_BG/2").gameObject.SetActive(true);
            transform.Find("green_BG/3").gameObject.SetActive(true);
        }
        else if (stime / stime1 > 0.5f && stime / stime1 <= 0.75f)
        {
            transform.Find("green_BG/0").gameObject.SetActive(false);
            transform.Find("green_BG/1").gameObject.SetActive(true);
            transform.Find("green_BG/2").gameObject.SetActive(true);
            transform.Find("green_BG/3").gameObject.SetActive(true);
        }
        else if (stime / stime1 > 0.25f && stime / stime1 <= 0.5f)
        {
            transform.Find("green_BG/0").gameObject.SetActive(false);
            transform.Find("green_BG/1").gameObject.SetActive(false);
            transform.Find("green_BG/2").gameObject.SetActive(true);
            transform.Find("green_BG/3").gameObject.SetActive(true);
        }
        else if (stime / stime1 > 0 && stime / stime1 <= 0.25f)
        {
            transform.Find("green_BG/0").gameObject.SetActive(false);
            transform.Find("green_BG/1").gameObject.SetActive(false);
            transform.Find("green_BG/2").gameObject.SetActive(false);
            transform.Find("green_BG/3").gameObject.SetActive(true);
        }

        // In the last half of invincibility, Saturation moves one unit per second between 0 and
        // 0.55, so a full pulse takes about 1.1 s.
        if (daojuname == "iswudi" && stime / stime1 < 0.5f)
        {
            if (back == true)
            {
                Saturation += Time.deltaTime;
                if (Saturation >= 0.55f)
                {
                    Saturation = 0.55f;
                    back = false;
                }
            }
            else
            {
                Saturation -= Time.deltaTime;
                if (Saturation <= 0)
                {

                    Saturation = 0;
                    back = true;
                }
            }
            GameObject.Find("Player/3DThreeCamera/baohuzhao").GetComponent<MeshRenderer>().material.SetFloat("_Saturation", Saturation);
        }

    }
    void myleixing()
    {
        //根据道具种类 显示图片
        switch (daojuname)
        {
            case "attackup":
                transform.Find("green_BG/gongsu").gameObject.SetActive(true);

                break;
            case "attack":
                transform.Find("green_BG/huoli").gameObject.SetActive(true);

                break;
            case "btlfire":

                transform.Find("green_BG/jipao").gameObject.SetActive(true);
                break;
            case "isQiu":
                transform.Find("green_BG/citie").gameObject.SetActive(true);
                break;
            case "iswudi":
                transform.Find("green_BG/wudi").gameObject.SetActive(true);
                break;
        }
    }
}
