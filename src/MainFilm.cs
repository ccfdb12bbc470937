/*
 * Types a short prompt. Once the prompt is at least two seconds old and isBtnDown has been called,
 * it hides itself, adds 60 to the string-stored ZuanShiMoney and updates several GamePref and
 * Xmain values. Deactivating the object stops further FixedUpdate calls, so this block runs once
 * for each activation.
 */
using UnityEngine;
using DG.Tweening;
using DD;
using UnityEngine.UI;

public class MainFilm : MonoBehaviour
{
    public Xmain xmain;
    private float Stime可关闭时间 = 0f;
    private bool isonBtn = false;

    // Use this for initialization
    void Start()
    {
        if (DDLang.IsCN_OR_TW() && Xmain.isCH)
        {
            transform.Find("Text").GetComponent<Text>().DOText("穿过时光隧道，让我们一起去看下人类在最初是怎么进行交流的吧！", 2f).SetEase(Ease.Linear);
        }
        else
        {
            transform.Find("Text").GetComponent<Text>().DOText("Let’s search for the communication history, through the time tunnel!", 2f).SetEase(Ease.Linear);
        }
    }

    void FixedUpdate()
    {
        Stime可关闭时间 += Time.deltaTime;
        if(Stime可关闭时间 >= 2f && isonBtn)
        {
            this.gameObject.SetActive(false);
            GamePref.sInstance.IsOneHelp = false;
            GamePool.JinBiDead金币碎块(this);
            GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) + 60).ToString();
            // The sum is capped at eighteen nines. For example, 999999999999999950 plus 60 is
            // stored as 999999999999999999.
            if (long.Parse(GamePref.sInstance.ZuanShiMoney) >= 999999999999999999)
            {
                GamePref.sInstance.ZuanShiMoney = "999999999999999999";
            }
            xmain.money金币();
            Xmain.count对话出现次数 = 1;
            GamePref.sInstance.science_OK = true;
        }
    }
    public void isBtnDown()
    {
        isonBtn = true;
    }
}
