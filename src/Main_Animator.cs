/*
 * Plays the main menu's opening animation. It looks up the title and button objects by hierarchy
 * path, shows either the Chinese or English title words and tips, then tweens the buttons and
 * title into place. Start, `PingTai平台判断` and NameAni all use the same test, `DDLang.IsCN_OR_TW()`
 * together with `Xmain.isCH`, to pick the language, so da and zhan are only fetched for the branch
 * of NameAni that uses them. After Start, TpisAni keeps pulsing the tips panel.
 */
using DD;
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Main_Animator : MonoBehaviour
{
    GameObject roll;
    GameObject he;
    GameObject ru;
    GameObject da;
    GameObject zhan;
    GameObject kaixin;
    GameObject zuo;
    GameObject shop;
    GameObject music;

    GameObject tpis;
    // Start is called before the first frame update
    void Start()
    {
        // GameObject.Find only returns active objects, so these title and button objects must be
        // active when the scene starts.
        roll = GameObject.Find("Canvas/_main/gameName/Rolling");
        he = GameObject.Find("Canvas/_main/gameName/Helix");
        ru = GameObject.Find("Canvas/_main/gameName/Rush");
        music = GameObject.Find("Canvas/_main/Buttons/Music");
        tpis = this.gameObject.scene.ddexFindDescendantGO("Canvas/_main/Buttons/BG_Tips");
        // Only the matching tips child is set to full alpha. The other keeps whatever alpha it has
        // in the scene.
        if (DDLang.IsCN_OR_TW() && Xmain.isCH)
        {

            tpis.transform.Find("Tips_CN").GetComponent<CanvasGroup>().alpha = 1;
        }
        else
        {
            tpis.transform.Find("Tips_EN").GetComponent<CanvasGroup>().alpha = 1;
        }
        shop = GameObject.Find("Canvas/_main/Buttons/Shop");
        tpis.SetActive(true);
        // Transform.Find also reaches inactive children, so these lookups work before
        // `PingTai平台判断` switches the language variants on or off.
        kaixin = roll.transform.Find("KaiXin").gameObject;
        zuo = ru.transform.Find("Zuo").gameObject;
        PingTai平台判断();
        if (DDLang.IsCN_OR_TW() && Xmain.isCH)
        {
            da = he.transform.Find("Da").gameObject;
           
            zhan = he.transform.Find("Zhan").gameObject;
        }
        FourButton();
        NameAni();
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    /// <summary>
    /// Turns on either the Chinese title words (KaiXin, Da, Zhan, Zuo) or the English ones (Happy,
    /// Smash), and turns the other set off.
    /// </summary>
    private void PingTai平台判断()
    {
        if (DDLang.IsCN_OR_TW() && Xmain.isCH)
        {
            roll.transform.Find("Happy").gameObject.SetActive(false);
            he.transform.Find("Smash").gameObject.SetActive(false);
            roll.transform.Find("KaiXin").gameObject.SetActive(true);
            he.transform.Find("Da").gameObject.SetActive(true);
            he.transform.Find("Zhan").gameObject.SetActive(true);
            ru.transform.Find("Zuo").gameObject.SetActive(true);
        }
        else
        {
            roll.transform.Find("Happy").gameObject.SetActive(true);
            he.transform.Find("Smash").gameObject.SetActive(true);
            roll.transform.Find("KaiXin").gameObject.SetActive(false);
            he.transform.Find("Da").gameObject.SetActive(false);
            he.transform.Find("Zhan").gameObject.SetActive(false);
            ru.transform.Find("Zuo").gameObject.SetActive(false);
        }
    }


    private void FourButton()
    {
        // From() makes each tween start at the offset position and end at the current one. Music
        // slides in from 600 units left, the tips from 600 below and shop from 600 right, each
        // over 0.8 s.
        music.transform.DOLocalMove(new Vector3(music.transform.localPosition.x - 600, music.transform.localPosition.y), 0.8f).From();
        tpis.transform.DOLocalMove(new Vector3(tpis.transform.localPosition.x, tpis.transform.localPosition.y - 600), 0.8f).From();
        StartCoroutine("TpisAni");
        shop.transform.DOLocalMove(new Vector3(shop.transform.localPosition.x + 600, shop.transform.localPosition.y), 0.8f).From();

    }

    /// <summary>
    /// Pulses the tips panel without end: fade in over 1.5 s, hold until 1.6 s, then fade out over
    /// 1.5 s, so one cycle takes 3.1 s. It only stops when the coroutine is stopped or the object
    /// is deactivated or destroyed.
    /// </summary>
    private IEnumerator TpisAni()
    {
        while (true)
        {
            tpis.GetComponent<CanvasGroup>().DOFade(1, 1.5f);
            yield return new WaitForSeconds(1.6f);
            tpis.GetComponent<CanvasGroup>().DOFade(0, 1.5f);
            yield return new WaitForSeconds(1.5f);
        }
    }

    private void NameAni()
    {
        // Chinese titles pop in a wave: KaiXin grows to 1.2 during 0–0.1 s, Da and Zhan during
        // 0.1–0.2 s, and Zuo to 1.3 during 0.2–0.3 s. Each then returns to 1 and gets a 0.3 s
        // inward punch of 0.3, staggered from 0.2 s to 0.35 s.
        if (DDLang.IsCN_OR_TW() && Xmain.isCH)
        {
            kaixin.transform.DOScale(Vector3.one * 1.2f, 0.1f);
            da.transform.DOScale(Vector3.one * 1.2f, 0.1f).SetDelay(0.1f);
            zhan.transform.DOScale(Vector3.one * 1.2f, 0.1f).SetDelay(0.1f);
            zuo.transform.DOScale(Vector3.one * 1.3f, 0.1f).SetDelay(0.2f);
            zuo.transform.DOScale(Vector3.one, 0.1f).SetDelay(0.3f);
            kaixin.transform.DOScale(Vector3.one, 0.1f).SetDelay(0.1f);
            da.transform.DOScale(Vector3.one, 0.1f).SetDelay(0.2f);
            zhan.transform.DOScale(Vector3.one, 0.1f).SetDelay(0.2f);

            kaixin.transform.DOPunchScale(-Vector3.one * 0.3f, 0.3f, 1).SetDelay(0.2f);
            da.transform.DOPunchScale(-Vector3.one * 0.3f, 0.3f, 1).SetDelay(0.3f);
            zhan.transform.DOPunchScale(-Vector3.one * 0.3f, 0.3f, 1).SetDelay(0.3f);
            zuo.transform.DOPunchScale(-Vector3.one * 0.3f, 0.3f, 1).SetDelay(0.35f);
        }
        else
        {
            // English titles drop from 650 units above into place over 0.4 s, starting at 0.1, 0.3
            // and 0.5 s, so Rolling, Helix and Rush land one after another.
            roll.transform.DOLocalMove(new Vector3(roll.transform.localPosition.x, roll.transform.localPosition.y + 650), 0.4f).From().SetDelay(0.1f);
            he.transform.DOLocalMove(new Vector3(he.transform.localPosition.x, he.transform.localPosition.y + 650), 0.4f).From().SetDelay(0.3f);
            ru.transform.DOLocalMove(new Vector3(ru.transform.localPosition.x, ru.transform.localPosition.y + 650), 0.4f).From().SetDelay(0.5f);
        }
    }
}
