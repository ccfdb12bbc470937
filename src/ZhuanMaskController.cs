/*
 * Shows a countdown mask that blocks input while `GamePref.sInstance.IsZhuanPanTimeEnd` is false,
 * and hides it so clicks pass through once that flag is set. It also reactivates the Canvas/empty
 * object when `TanChuang.isDian` is set. All of this state is read from GamePref and TanChuang
 * each frame rather than kept here.
 */
using DD;
using UnityEngine;
using UnityEngine.UI;
using System;

public class ZhuanMaskController : MonoBehaviour
{
    static int hour, min, seconds;
    private Text txt;
    private GameObject ball, player;
    private string a;
    private static Action hw;

    void Awake()
    {
        ball = GameObject.Find("Canvas/empty/ball");
        // The reference is kept from Awake because GameObject.Find cannot locate the object while
        // it is inactive, and Update reactivates it.
        player = GameObject.Find("Canvas/empty");
        txt = transform.Find("_Zhuan/Text").GetComponent<Text>();


    }



    void Init()
    {
        this.DelayCall(1.0f, () =>
        {

        });

    }

    void Update()
    {
        if (!GamePref.sInstance.IsZhuanPanTimeEnd)
        {
            GetComponent<CanvasGroup>().alpha = 1;
            GetComponent<CanvasGroup>().blocksRaycasts = true;
            // Splits totalTime into h:m:s without zero padding. For example, 3725 gives 1 hour,
            // 125 / 60 = 2 minutes and 5 seconds, shown as "1:2:5".
            hour = GamePref.sInstance.totalTime / 3600;
            min = (GamePref.sInstance.totalTime % 3600) / 60;
            seconds = GamePref.sInstance.totalTime % 60;
            txt.text = hour + ":" + min + ":" +seconds;


        }
        if (GamePref.sInstance.IsZhuanPanTimeEnd)
        {
            GetComponent<CanvasGroup>().alpha = 0;
            GetComponent<CanvasGroup>().blocksRaycasts = false;
        }

        if (TanChuang.isDian)
        {
            player.SetActive(true);
        }
    }

    private void DaoJiShi()
    {
        hour = GamePref.sInstance.totalTime / 3600;
        min = (GamePref.sInstance.totalTime % 3600) / 60;
        seconds = GamePref.sInstance.totalTime % 60;
        txt.text = hour + ":" + min + ":" +seconds;
    }

    public void _delacall()
    {
        a = DDDateTool.ToStringDateTime(DDDateTool.Now);
        this.DelayCall(0, () =>
        {
            DateTime aa = DDDateTool.ParseDateTime(a);
            var haha = DDDateTool.Now - aa;
        });
    }
}
