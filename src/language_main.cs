/*
 * Sets up the main screen's UI once, at startup, according to a language check. If
 * DD.DDLang.IsCN_OR_TW() and Xmain.isCH are both true, only the two SBJBBTN images get new
 * sprites. Every other element keeps the sprite, size and position it has in the scene. Otherwise
 * the Image fields take sprite 0 from their paired arrays, several rects are resized and moved,
 * the grouped GameObjects are shifted to fixed local positions, and the Text fields get English
 * strings. The work is done only in Start, so the layout is chosen once per component start.
 */
using UnityEngine;
using UnityEngine.UI;
public class language_main : MonoBehaviour
{//在此脚本添加到主界面语言不同对应的ui位置不同

    //标题——————————————————————————————————————————————
    [Header("标题")]
    public Image BT;//标题UI
    /// <summary>
    /// In the non-Chinese branch each paired Sprite array is read only at index 0. It therefore
    /// needs at least one element, and a missing element stops the rest of Start with an exception.
    /// </summary>
    public Sprite[] BT_S;
 
    //解锁飞机——————————————————————————————————————
    [Header("解锁飞机")]
    public Image JSFJ;//解锁飞机文本
    public Sprite[] JSFJ_S;

    //生命——————————————————————————————————————
    [Header("生命")]
    public Image SM;//生命文本
    public Sprite[] SM_S;

    //射速——————————————————————————————————————
    [Header("射速")]
    public Image SS;//射速文本
    public Sprite[] SS_S;

    //火力——————————————————————————————————————
    [Header("火力")]
    public Image HL;//火力文本
    public Sprite[] HL_S;

    //等级——————————————————————————————————————
    [Header("等级")]
    public GameObject[] DJ;//等级文本，只是等级+五

    //数值——————————————————————————————————————
    [Header("数值")]
    public GameObject[] SZ;//数值

    //按钮——————————————————————————————————————
    [Header("按钮")]
    public GameObject[] AN;//按钮

    //金币价值——————————————————————————————————————
    [Header("金币价值")]
    public Image JBJZ;//金币价值文本
    public Sprite[] JBJZ_S;

    //以下与日常收益相关——————————————————————————————————————
    [Header("日常收益")]
    public Image RCSY;//日常收益文本
    public Sprite[] RCSY_S;

    //金币等级——————————————————————————————————————
    [Header("金币等级")]
    public GameObject[] JBDJ;//金币等级文本，只是等级+四

    //金币数值——————————————————————————————————————
    [Header("金币数值")]
    public GameObject[] JBSZ;//金币数值

    //点击领取——————————————————————————————————————
    [Header("点击领取")]
    public Image DJLQ;//点击领取文本
    public Sprite[] DJLQ_S;

    //三倍金币获取——————————————————————————————————————
    [Header("三倍金币获取")]
    public Image SBJBHQ;//三倍金币获取文本
    public Sprite[] SBJBHQ_S;

    //三倍金币按钮——————————————————————————————————————
    [Header("三倍金币按钮")]
    public Image[] SBJBBTN;//两个按钮Item
    /// <summary>
    /// Needs four sprites. The non-Chinese branch puts 0 and 2 on the two buttons, and the Chinese
    /// branch puts 1 and 3 on them, so each button uses one even/odd pair.
    /// </summary>
    public Sprite[] SBJBBTN_S;

    //三倍金币数量——————————————————————————————————————
    [Header("三倍金币数量")]
    public GameObject SBJBSL;//数量相关

    //体力不足——————————————————————————————————————
    [Header("体力不足")]
    public Image TLBZ;//体力不足文本
    public Sprite[] TLBZ_S;

    [Header("体力不足数值")]
    //体力不足数值——————————————————————————————————————
    public GameObject TLBZSZ;//体力不足数值

    //科普字——————————————————————————————————————
    [Header("科普字")]
    public Text[] KPZ;//科普字地址
    //——————————————————————————————————————
    string[] KPZ_S = new string[14] { "Sign", "Person", "Totem", "Bell drum", "Beacon", "Station", "Letter pigeon", "Telegram", "Telephone", "1G", "2G", "3G", "4G", "5G" };

    //卡片贩卖——————————————————————————————————————
    [Header("卡片贩卖")]
    public Image[] KPFM;//卖卡片数值
    /// <summary>
    /// Read only in the non-Chinese branch, at indices 0 and 2, so at least three sprites are
    /// needed. The Chinese branch leaves KPFM as set in the scene.
    /// </summary>
    public Sprite[] KPFM_S;

    //BUFF名字——————————————————————————————————————
    [Header("buff名字")]
    public Text[] buff_name;//buff名字文本

    private void Start()
    {
        // Both conditions must hold for the Chinese layout. If either is false, for example the
        // device check passes but Xmain.isCH is false, the English branch runs.
        if (DD.DDLang.IsCN_OR_TW()&&Xmain.isCH)
        {
            SBJBBTN[0].sprite = SBJBBTN_S[1];
            SBJBBTN[1].sprite = SBJBBTN_S[3];
        }
        else
        {

            //标题标题——————————————————————————————————————
            BT.sprite = BT_S[0];
            // The rect is resized so the swapped sprite is drawn at this size instead of the size
            // authored in the scene.
            BT.GetComponent<RectTransform>().sizeDelta = new Vector2(688, 242);

            //解锁飞机——————————————————————————————————————
            JSFJ.sprite = JSFJ_S[0];

            //生命——————————————————————————————————————
            SM.sprite = SM_S[0];
            SM.GetComponent<RectTransform>().sizeDelta = new Vector2(63, 31);
            // Positions are localPosition values in the parent's space, so they depend on the
            // parent staying where it is in the scene.
            SM.transform.localPosition = new Vector3(-275 , -248.1732f, 0);

            //射速——————————————————————————————————————
            SS.sprite = SS_S[0];
            SS.GetComponent<RectTransform>().sizeDelta = new Vector2(110, 39);
            SS.transform.localPosition = new Vector3(-251.3f , -349.2294f,0);

            //火力——————————————————————————————————————
            HL.sprite = HL_S[0];
            HL.GetComponent<RectTransform>().sizeDelta = new Vector2(114, 29);
            HL.transform.localPosition = new Vector3(-249.6f, -449.285f, 0);

            //等级——————————————————————————————————————
            for (int i = 0; i < DJ.Length; i++)
            {
                // Every DJ entry gets the same localPosition. Each keeps its place only relative
                // to its own parent, so entries that share a parent would land on top of each
                // other.
                DJ[i].transform.localPosition = new Vector3(71, 0, 0);
            }

            //数值——————————————————————————————————————
            for (int i = 0; i < SZ.Length; i++)
            {
                SZ[i].transform.localPosition = new Vector3(90, 0, 0);
            }

            //按钮——————————————————————————————————————
            for (int i = 0; i < AN.Length; i++)
            {
                AN[i].transform.localPosition = new Vector3(32, 0, 0);
            }

            //金币等级——————————————————————————————————————
            for (int i = 0; i < JBDJ.Length; i++)
            {
                JBDJ[i].transform.localPosition = new Vector3(30, 4, 0);
            }

            //金币数值——————————————————————————————————————
            for (int i = 0; i < JBSZ.Length; i++)
            {
                JBSZ[i].transform.localPosition = new Vector3(55, 0, 0);
            }
            // JBJZ gets its sprite, size and position only after the grouped loops above, so an
            // exception in those loops leaves it unchanged.
            JBJZ.sprite = JBJZ_S[0];
            JBJZ.GetComponent<RectTransform>().sizeDelta = new Vector2(102, 32);
            JBJZ.transform.localPosition=new Vector3(-244,58.42322f,7.629395e-06f);


            //日常收益——————————————————————————————————————
            RCSY.sprite = RCSY_S[0];
            RCSY.GetComponent<RectTransform>().sizeDelta = new Vector2(90, 40);
            RCSY.transform.localPosition = new Vector3(-250, -45.6347f, 7.629395e-06f);


            //点击领取——————————————————————————————————————
            DJLQ.sprite = DJLQ_S[0];
            DJLQ.GetComponent<RectTransform>().sizeDelta = new Vector2(138, 12);


            //体力不足——————————————————————————————————————
            TLBZ.sprite = TLBZ_S[0];
            // TLBZ only swaps its sprite and keeps its authored size; the TLBZSZ object is moved
            // instead.
            TLBZSZ.transform.localPosition = new Vector3(140, 3, 0);


            //三倍金币——————————————————————————————————————
            SBJBHQ.sprite = SBJBHQ_S[0];
            SBJBSL.transform.localPosition = new Vector3(98,-3, 0);

            //按钮位置
            SBJBBTN[0].sprite = SBJBBTN_S[0];
            SBJBBTN[1].sprite = SBJBBTN_S[2];

            //科普字——————————————————————————————————————
            for (int i = 0; i < KPZ.Length; i++)
            {
                // KPZ_S has 14 entries, so KPZ may hold at most 14 Text elements. A longer array
                // throws IndexOutOfRangeException and ends Start early, leaving KPFM and buff_name
                // unset.
                KPZ[i].text = KPZ_S[i];
            }
            //卡片贩卖——————————————————————————————————————
            KPFM[0].sprite = KPFM_S[0];
            KPFM[1].sprite = KPFM_S[2];

            //BUFF名字——————————————————————————————————————
            buff_name[0].text = "Missile";
            buff_name[1].text = "Recovery";
            buff_name[2].text = "Invincible";
            buff_name[3].text = "Cannon";
            buff_name[4].text = "Magnet";
            buff_name[5].text = "Fire";
            buff_name[6].text = "Speed";
        }
    }
    private void Update()
    {
        
    }
}
