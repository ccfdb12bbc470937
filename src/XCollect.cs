/*
 * Shows a science question dialog and keeps a row of icon counters up to date. Awake picks or
 * reuses a question index stored in GamePref and writes the text into the dialog boxes, with the
 * layout chosen by whether the level is odd or even. Each frame, Update shows one of two dialog
 * objects once a one-second delay has passed and the global gates are clear. After OnClick点击了卡片面板
 * sets the animators' "OK" flag, Update waits for the closing animation to finish, then hides the
 * dialog and clears science_OK. FixedUpdate copies fourteen GamePref counts into text fields, and
 * each icon button sets card, refreshes sellname and opens the sell panel.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;
using DD;

/// <summary>
/// 功能：科普对话&图标显示
/// </summary>
public class XCollect : MonoBehaviour
{
    /// <summary>
    /// Index 0 is used on odd levels and index 1 on even levels, and both objects need an Animator.
    /// </summary>
    [Header("对话框")]
    public GameObject[] DH;
    /// <summary>
    /// This timer only grows and is never reset, so the one-second gate stays open once it has
    /// passed.
    /// </summary>
    private float Stime对话框出现时间;
    [Header("卖面板")]
    public GameObject sellPanle;
    public MyName card;   //当前物体的名字
    [Header("图标数量")]
    public Text[] TuBiao_text;

    public sellname sellname;
    [Header("问答对话框")]
    public Text[] dialog_box;
    /// <summary>
    /// Holds 0 or 1. The int overload of Random.Range excludes the upper bound, so Range(0, 2)
    /// gives an even chance of 1.
    /// </summary>
    private int count概率出现对话框;
    /// <summary>
    /// A value of 1 means no close is pending. OnClick点击了卡片面板 sets it to 0, and the close check
    /// sets it back to 1.
    /// </summary>
    private int count关闭对话次数 = 1;

    void Awake()
    {
        Speak对话();
        // This makes the dialog eligible to show in this scene. It is cleared only after the
        // closing animation has finished.
        GamePref.sInstance.science_OK = true;
    }
    void Start()
    {
        // The roll happens only after the first science visit. On the first visit the count stays
        // 0, but the show branch ignores it then.
        if (GamePref.sInstance.science_num != 0)
        {
            count概率出现对话框 = UnityEngine.Random.Range(0, 2);
        }
    }
    void Update()
    {
        SetOn对话框显示();
    }
    void FixedUpdate()
    {
        TuBiao_Number拥有图标的数量();
    }
    /// <summary>
    /// 科普小于1次出现对话框
    /// </summary>
    private void SetOn对话框显示()
    {
        Stime对话框出现时间 += Time.deltaTime; //对话框出现延迟1秒
        // Every gate must hold at once, so for example any pushed UI (UIpushCount > 0) suppresses
        // the dialog.
        if (GamePref.sInstance.science_OK
        && !GamePref.sInstance.IsOnLevel
        && Xmain.UIpushCount == 0
        && !GamePref.sInstance.IsOneHelp
        && Stime对话框出现时间 >= 1f)
        {
            // For example, level 3 uses DH[0] and level 4 uses DH[1].
            if (GamePref.sInstance.CurrentLevel % 2 != 0)
            {
                // When science_num is 0 the dialog always appears. Otherwise it appears only if
                // the roll was 1. SetActive(true) repeats every frame while the gates hold.
                if (GamePref.sInstance.science_num == 0) { DH[0].SetActive(true); }
                else if (count概率出现对话框==1) { DH[0].SetActive(true); }
            }
            else
            {
                if (GamePref.sInstance.science_num == 0) { DH[1].SetActive(true); }
                else if (count概率出现对话框==1) { DH[1].SetActive(true); }
            }
        }
        
        // This check runs only while a close is pending.
        if(count关闭对话次数 == 0)
        {
            if (DH[0].activeInHierarchy)
            {
                AnimatorStateInfo stateInfo = DH[0].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
                // A normalizedTime of 1 or more means the closing state has played through once.
                // Clearing science_OK here keeps the show branch from reactivating the dialog on
                // the next frame.
                if (stateInfo.IsName("KePu1_Dead") && stateInfo.normalizedTime >= 1)
                {
                    count关闭对话次数 = 1;
                    GamePref.sInstance.science_OK = false;
                    DH[0].SetActive(false);
                }
            }
            else if (DH[1].activeInHierarchy)
            {
                AnimatorStateInfo stateInfo = DH[1].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
                if (stateInfo.IsName("KePu2_Dead") && stateInfo.normalizedTime >= 1)
                {
                    count关闭对话次数 = 1;
                    GamePref.sInstance.science_OK = false;
                    DH[1].SetActive(false);
                }
            }
        }
    }
    /// <summary>
    /// 对话
    /// </summary>
    private void Speak对话()
    {
        // A new index is drawn only when scienceNext is set, so otherwise the previous question is
        // shown again. The index is bounded by questions_ch, so the English and answer arrays must
        // be at least as long.
        if (GamePref.sInstance.scienceNext)
        {
            GamePref.sInstance.science_1 = UnityEngine.Random.Range(0, Story.questions_ch.Length);
            GamePref.sInstance.scienceNext = false;
        }

        // Chinese text needs both the DDLang check and Xmain.isCH. Otherwise the English arrays
        // are used.
        if (DDLang.IsCN_OR_TW() && Xmain.isCH)
        {
            // On odd levels only the question is filled in. On even levels both the question and
            // the answer are filled in.
            if (GamePref.sInstance.CurrentLevel % 2 != 0)
            {
                dialog_box[0].text = Story.questions_ch[GamePref.sInstance.science_1];
            }
            else
            {
                dialog_box[1].text = Story.questions_ch[GamePref.sInstance.science_1];
                dialog_box[2].text = Story.answers_ch[GamePref.sInstance.science_1];
            }
        }
        else
        {
            if (GamePref.sInstance.CurrentLevel % 2 != 0)
            {
                dialog_box[0].text = Story.questions_en[GamePref.sInstance.science_1];
            }
            else
            {
                dialog_box[1].text = Story.questions_en[GamePref.sInstance.science_1];
                dialog_box[2].text = Story.answers_en[GamePref.sInstance.science_1];
            }
        }
    }
    /// <summary>
    /// 拥有图标的数量
    /// </summary>
    private void TuBiao_Number拥有图标的数量()
    {
        // The slot order fixes which count each Text shows, so the scene's Text order must match
        // these fields.
        TuBiao_text[0].text = GamePref.sInstance.ShouYu_num.ToString();
        TuBiao_text[1].text = GamePref.sInstance.Ren_num.ToString();
        TuBiao_text[2].text = GamePref.sInstance.TuTeng_num.ToString();
        TuBiao_text[3].text = GamePref.sInstance.ZhongGu_num.ToString();
        TuBiao_text[4].text = GamePref.sInstance.FengHuo_num.ToString();
        TuBiao_text[5].text = GamePref.sInstance.YiChuan_num.ToString();
        TuBiao_text[6].text = GamePref.sInstance.XinGe_num.ToString();
        TuBiao_text[7].text = GamePref.sInstance.DianBao_num.ToString();
        TuBiao_text[8].text = GamePref.sInstance.DianHuaJi_num.ToString();
        TuBiao_text[9].text = GamePref.sInstance.G1_num.ToString();
        TuBiao_text[10].text = GamePref.sInstance.G2_num.ToString();
        TuBiao_text[11].text = GamePref.sInstance.G3_num.ToString();
        TuBiao_text[12].text = GamePref.sInstance.G4_num.ToString();
        TuBiao_text[13].text = GamePref.sInstance.G5_num.ToString();
    }
    //====================================================手语
    public void shouyu手语按钮()
    {
        // The click sound plays only when IsMusicPlay is true.
        if (GamePref.sInstance.IsMusicPlay) { GamePool.SpawnButtonClick_按钮点击(this); }
        card = MyName.shouyu;
        // card is set first so that sellname.Refresh() can read the chosen icon before the panel is
        // shown.
        this.sellname.Refresh();
        sellPanle.SetActive(true);
    }
    /// <summary>
    /// This works the same way as shouyu手语按钮, with only the MyName value changed. The button
    /// methods below repeat the pattern.
    /// </summary>
    public void ren人按钮()
    {
        if (GamePref.sInstance.IsMusicPlay) { GamePool.SpawnButtonClick_按钮点击(this); }
        card = MyName.ren;
        this.sellname.Refresh();
        sellPanle.SetActive(true);
    }
    public void tuteng图腾按钮()
    {
        if (GamePref.sInstance.IsMusicPlay) { GamePool.SpawnButtonClick_按钮点击(this); }
        card = MyName.tuteng;
        this.sellname.Refresh();
        sellPanle.SetActive(true);
    }
    public void zhonggu钟鼓按钮()
    {
        if (GamePref.sInstance.IsMusicPlay) { GamePool.SpawnButtonClick_按钮点击(this); }
        card = MyName.zhonggu;
        this.sellname.Refresh();
        sellPanle.SetActive(true);
    }
    public void fenghuo烽火按钮()
    {
        if (GamePref.sInstance.IsMusicPlay) { GamePool.SpawnButtonClick_按钮点击(this); }
        card = MyName.fenghuo;
        this.sellname.Refresh();
        sellPanle.SetActive(true);
    }
    public void yizhuan驿传按钮()
    {
        if (GamePref.sInstance.IsMusicPlay) { GamePool.SpawnButtonClick_按钮点击(this); }
        card = MyName.yichuan;
        this.sellname.Refresh();
        sellPanle.SetActive(true);
    }
    public void xinge信鸽按钮()
    {
        if (GamePref.sInstance.IsMusicPlay) { GamePool.SpawnButtonClick_按钮点击(this); }
        card = MyName.xinge;
        this.sellname.Refresh();
        sellPanle.SetActive(true);
    }
    public void dianbao电报按钮()
    {
        if (GamePref.sInstance.IsMusicPlay) { GamePool.SpawnButtonClick_按钮点击(this); }
        card = MyName.dianbao;
        this.sellname.Refresh();
        sellPanle.SetActive(true);
    }
    public void dianhuaji电话机()
    {
        if (GamePref.sInstance.IsMusicPlay) { GamePool.SpawnButtonClick_按钮点击(this); }
        card = MyName.dianhuaji;
        this.sellname.Refresh();
        sellPanle.SetActive(true);
    }
    public void G1G1按钮()
    {
        if (GamePref.sInstance.IsMusicPlay) { GamePool.SpawnButtonClick_按钮点击(this); }
        card = MyName.G1;
        this.sellname.Refresh();
        sellPanle.SetActive(true);
    }
    public void G2G2按钮()
    {
        if (GamePref.sInstance.IsMusicPlay) { GamePool.SpawnButtonClick_按钮点击(this); }
        card = MyName.G2;
        this.sellname.Refresh();
        sellPanle.SetActive(true);
    }
    public void G3G3按钮()
    {
        if (GamePref.sInstance.IsMusicPlay) { GamePool.SpawnButtonClick_按钮点击(this); }
        card = MyName.G3;
        this.sellname.Refresh();
        sellPanle.SetActive(true);
    }
    public void G4G4按钮()
    {
        if (GamePref.sInstance.IsMusicPlay) { GamePool.SpawnButtonClick_按钮点击(this); }
        card = MyName.G4;
        this.sellname.Refresh();
        sellPanle.SetActive(true);
    }
    public void G5G5按钮()
    {
        if (GamePref.sInstance.IsMusicPlay) { GamePool.SpawnButtonClick_按钮点击(this); }
        card = MyName.G5;
        this.sellname.Refresh();
        sellPanle.SetActive(true);
    }
    /// <summary>
    /// This only hides the panel, so card keeps the last chosen value.
    /// </summary>
    public void backPanle关闭卖面板()
    {
        if (GamePref.sInstance.IsMusicPlay) { GamePool.SpawnButtonClick_按钮点击(this); }
        sellPanle.SetActive(false);
    }
    public void OnClick点击了卡片面板()
    {
        // Both animators get the flag whichever dialog is visible, so each DH object must carry an
        // Animator.
        DH[0].GetComponent<Animator>().SetBool("OK", true);
        DH[1].GetComponent<Animator>().SetBool("OK", true);
        // This arms the close check in SetOn对话框显示, which waits for the KePu1_Dead or KePu2_Dead
        // state to finish.
        count关闭对话次数 = 0;
    }
}
