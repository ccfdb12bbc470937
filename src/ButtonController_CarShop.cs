/*
 * Runs the car shop screen. On start it sizes the paged scroll view to the screen, hides the price
 * and yello markers of owned cars, restores the selected-car markers and starts a looping bob on
 * the models. A click on a shop entry (OnButtonClick鼠标按下) stores the clicked object and selects
 * Random, selects an owned car, or tries to buy the car with diamonds. GamePref.sInstance holds
 * the shared state: owned cars in Player_Dic, the selection in Old and ChooseName_Player,
 * IsChoose, and the diamond balance as a string. A purchase plays a showcase coroutine that pauses
 * the bob sequence and resumes it afterwards.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;
using DD;
using UnityEngine.EventSystems;

public class ButtonController_CarShop : MonoBehaviour
{
    /// <summary>
    /// Price of the car last clicked, parsed from its Page{n}/zuan/{name}/num label; Buying
    /// compares the diamond balance against it.
    /// </summary>
    int num;
    /// <summary>
    /// Red marker of the last clicked entry on the current page, shown once that car becomes the
    /// selection.
    /// </summary>
    GameObject red;
    /// <summary>
    /// Object of the last click, taken from EventSystem.current.currentSelectedGameObject; its name
    /// is an entry name such as Player_3 or Random.
    /// </summary>
    GameObject current;
    /// <summary>
    /// Car objects whose names key Player_Dic and match the children under each page's zuan, ok,
    /// red and yello groups.
    /// </summary>
    public GameObject[] cars;
    Text zuanNum;
    public GameObject shopAnd;
    public GameObject shopIos;
    ScrollRect sc;
    /// <summary>
    /// Index of the visible page, refreshed in Update and used to build "Page" + index paths.
    /// </summary>
    int num当前页数;
    public GameObject[] models;
    /// <summary>
    /// Both particle and panel are active only while the purchase showcase runs.
    /// </summary>
    public GameObject particle;
    public GameObject panel;

    /// <summary>
    /// Faded in and out by Buying when diamonds are short; the CN panel is used under the same
    /// language check that picks shopAnd.
    /// </summary>
    public GameObject notEnoughPanel_CN;
    public GameObject notEnoughPanel_EN;
    void Awake()
    {

    }
    void Start()
    {

        // Stretches the page view to the full screen size and lays it out again before any page
        // child is looked up.
        DDPageView da = GameObject.Find("Canvas/Scroll View").GetComponent<DDPageView>();
        float width = DD.DDPositionAt.getScreenW_屏幕宽(true);
        float height = DD.DDPositionAt.getScreenH_屏幕高(true);
        da.GetComponent<RectTransform>().ddexSetSize(new Vector2(width, height));
        da.UpdatePageViewLayout修改了属性后更新外观();
        // Owned and selected markers are restored here, and IsBuyInit may also write
        // GamePref.sInstance.Old.
        IsBuyInit();
        zuanNum = GameObject.Find("Canvas/Scroll View/UI/zuan/ZuanShiNum").GetComponent<Text>();
        // SettingScreen stays off while the shop is open; OnApplicationQuit turns it back on.
        GameObject.Find("Canvas/Scroll View").GetComponent<SettingScreen>().enabled = false;
        // With a car already chosen and no Random mode, the Random tick is hidden.
        if (GamePref.sInstance.IsChoose && GamePref.sInstance.Old != "Random")
        {
            transform.Find("Page0/ok/Random").gameObject.SetActive(false);
        }
        // A Chinese or Traditional Chinese language together with Xmain.isCH shows shopAnd; every
        // other case shows shopIos.
        if (DD.DDLang.IsCN_OR_TW()&& Xmain.isCH)
        {
            shopAnd.SetActive(true);
            shopIos.SetActive(false);
        }
        else
        {
            shopAnd.SetActive(false);
            shopIos.SetActive(true);
        }

        // Clears this PlayerPrefs key and stops camera shake each time the shop opens.
        PlayerPrefs.DeleteKey("_num穿过关卡数量");
        SC_shakeCamera.isshakeCamera = false;
        // One shared sequence drives the idle bob of every model. Buy购买成功动画 pauses it and plays
        // it again after the showcase.
        s = DOTween.Sequence();
        StartCoroutine("Ani模型动画");
    }
    Sequence s;

    /// <summary>
    /// Walks cars.Length but indexes models, so models needs at least as many entries as cars. Each
    /// model is appended 0.05 s after the one before, which staggers the bobbing.
    /// </summary>
    IEnumerator Ani模型动画()
    {
        for (int i = 0; i < cars.Length; i++)
        {
            s.Append(models[i].transform.DOLocalMoveY(models[i].transform.localPosition.y - 2.0f, 0.4f));
            s.SetLoops(-1, LoopType.Yoyo);
            yield return new WaitForSeconds(0.05f);
        }
    }
    /// <summary>
    /// Sets GamePref.sInstance.Old from the PlayerPrefs value "Old" and returns it. For a car,
    /// Remove(0, 7) drops the first seven characters, so "Player_5" gives 5; when that number is 7
    /// or less, the Page0 BaiKuang button named name (the argument, not the stored value) becomes
    /// Old, and when no button matches or the number is above 7 Old is returned unchanged. For
    /// "Random", Old becomes the Page0 Random object's name.
    /// </summary>
    public string OldInit(string name)  //初始化old
    {
        string equipedCarName = PlayerPrefs.GetString("Old");
        if (equipedCarName != "Random")
        {
            if (int.Parse(equipedCarName.Remove(0, 7)) <= 7)
            {
                GameObject content = GameObject.Find("Canvas/Scroll View/Viewport/Content/Page0/BaiKuang");
                Button[] bu = content.GetComponentsInChildren<Button>();
                foreach (var item in bu)
                {
                    if (item.name == name)
                    {
                        GamePref.sInstance.Old = item.name;
                        break;
                    }
                }
            }
            return GamePref.sInstance.Old;
        }
        else
        {
            GamePref.sInstance.Old = GameObject.Find("Canvas/Scroll View/Viewport/Content/Page0/Random").name;
            return GamePref.sInstance.Old;
        }
    }

    private void OnApplicationQuit()
    {
        GameObject.Find("Canvas/Scroll View").GetComponent<SettingScreen>().enabled = true;
    }
    //获取已购买的车
    void IsBuyInit()
    {
        if (GamePref.sInstance.Player_Dic.Count > 0)
        {

            for (int i = 0; i < cars.Length; i++)
            {
                // In Random mode the Random markers are set again on every pass. Owned models have
                // their price and lock hidden on their own page.
                if (GamePref.sInstance.Old == "Random")
                {
                    transform.Find("Page0/red/Random").gameObject.SetActive(true);
                    transform.Find("Page0/ok/Random").gameObject.SetActive(true);
                    transform.Find("Page0/ok/Random").GetComponent<Image>().color = Color.green;
                    if (GamePref.sInstance.Player_Dic[cars[i].name] == true)
                    {
                        int pa = int.Parse(cars[i].name.Remove(0, 7));
                        string page = pa <= 7 ? "Page0" : "Page1";
                        transform.Find(page + "/zuan/" + cars[i].name + "/num").gameObject.SetActive(false);
                        transform.Find(page + "/zuan/" + cars[i].name + "/zuan").gameObject.SetActive(false);
                        transform.Find(page + "/ok/" + cars[i].name).gameObject.SetActive(false);
                        transform.Find(page + "/yello/" + cars[i].name).gameObject.SetActive(false);
                    }
                }
                else
                {
                    if (GamePref.sInstance.Player_Dic[cars[i].name] == true)
                    {
                        int pa = int.Parse(cars[i].name.Remove(0, 7));
                        if (pa <= 7)
                        {
                            transform.Find("Page0/zuan/" + cars[i].name + "/num").gameObject.SetActive(false);
                            transform.Find("Page0/zuan/" + cars[i].name + "/zuan").gameObject.SetActive(false);
                            transform.Find("Page0/ok/" + cars[i].name).gameObject.SetActive(false);
                            transform.Find("Page0/yello/" + cars[i].name).gameObject.SetActive(false);
                            if (cars[i].name == GamePref.sInstance.ChooseName_Player)
                            {
                                transform.Find("Page0/red/" + cars[i].name).gameObject.SetActive(true);
                                transform.Find("Page0/ok/" + cars[i].name).gameObject.SetActive(true);
                                transform.Find("Page0/ok/" + cars[i].name).GetComponent<Image>().color = Color.green;
                                GamePref.sInstance.Old = cars[i].name;
                            }
                        }
                        else
                        {
                            transform.Find("Page1/zuan/" + cars[i].name + "/num").gameObject.SetActive(false);
                            transform.Find("Page1/zuan/" + cars[i].name + "/zuan").gameObject.SetActive(false);
                            transform.Find("Page1/ok/" + cars[i].name).gameObject.SetActive(false);
                            transform.Find("Page1/yello/" + cars[i].name).gameObject.SetActive(false);
                            if (cars[i].name == GamePref.sInstance.ChooseName_Player)
                            {
                                transform.Find("Page1/red/" + cars[i].name).gameObject.SetActive(true);
                                transform.Find("Page1/ok/" + cars[i].name).gameObject.SetActive(true);
                                transform.Find("Page1/ok/" + cars[i].name).GetComponent<Image>().color = Color.green;
                                GamePref.sInstance.Old = cars[i].name;
                            }
                        }
                    }
                }
            }
        }
    }

    void Ani_变暗和动画(GameObject go)
    {
        if (GamePref.sInstance.Player_Dic[go.name] == true)
        {
            MeshRenderer[] meshs = go.GetComponentsInChildren<MeshRenderer>();
            foreach (var item in meshs)
            {
            }
        }
        else
        {
            MeshRenderer[] meshs = go.GetComponentsInChildren<MeshRenderer>();
            foreach (var item in meshs)
            {
            }
        }
    }
    /// <summary>
    /// Polls every frame: the diamond label mirrors the stored balance string, and the page index
    /// follows the swipe, so click handlers resolve paths on the visible page.
    /// </summary>
    void Update()
    {
        zuanNum.text = GamePref.sInstance.ZuanShiMoney;
        num当前页数 = GameObject.Find("Canvas/Scroll View").GetComponent<DDPageView>().mPageIndex第几页0起;
    }
    /// <summary>
    /// Selects current, the model last clicked (OnButtonClick鼠标按下). Nothing happens unless the last
    /// click was on a model, and an owned one.
    /// </summary>
    public void OnButtonClick_Choose选择已有模型()
    {
        // current is null until the first click, and any name without a Player_Dic entry also ends
        // here.
        if (current == null || !GamePref.sInstance.Player_Dic.ContainsKey(current.name)) return;
        if (GamePref.sInstance.Player_Dic[current.name] == true)
        {
            // The previous selection's markers are cleared first; a car's page comes from its
            // number, while Random always sits on Page0.
            if (GamePref.sInstance.Old != "Random")
            {
                int pa = int.Parse(GamePref.sInstance.Old.Remove(0, 7));
                if (pa <= 7)
                {
                    transform.Find("Page0/red/" + GamePref.sInstance.Old).gameObject.SetActive(false);
                    transform.Find("Page0/ok/" + GamePref.sInstance.Old).gameObject.SetActive(false);
                }
                else
                {
                    transform.Find("Page1/red/" + GamePref.sInstance.Old).gameObject.SetActive(false);
                    transform.Find("Page1/ok/" + GamePref.sInstance.Old).gameObject.SetActive(false);
                }

            }
            else
            {
                transform.Find("Page0/red/Random").gameObject.SetActive(false);
                transform.Find("Page0/ok/Random").gameObject.SetActive(false);
            }
            // The new tick is looked up on the visible page, which is where the click came from.
            transform.Find("Page" + num当前页数 + "/ok/" + current.name).gameObject.SetActive(true);
            transform.Find("Page" + num当前页数 + "/ok/" + current.name).GetComponent<Image>().color = Color.green;
            red.SetActive(true);
            
            GamePref.sInstance.IsChoose = true;
            // Old and ChooseName_Player both take the new name, so IsBuyInit marks this car when
            // it next runs.
            GamePref.sInstance.Old = GamePref.sInstance.ChooseName_Player = current.name;
        }
    }
    /// <summary>
    /// Handles a press on any shop entry. The pressed object comes from the EventSystem, so it is
    /// the entry's own button, and its name picks the red marker on the current page before any
    /// branch runs.
    /// </summary>
    public void OnButtonClick鼠标按下()  //在选择面板上面
    {
        GamePool.SpawnButtonClick_按钮点击(this);
        GameObject go = EventSystem.current.currentSelectedGameObject;
        current = go;
        red = transform.Find("Page" + num当前页数 + "/red/" + go.name).gameObject;
        // IsChoose false means nothing was picked here yet, so only Random, Player_0 and other
        // cars (bought, or chosen when already owned) are handled. Player_0 is the free default.
        if (GamePref.sInstance.IsChoose) //原来可能是其他车
        {
            // Clicking the entry that is already selected does nothing.
            if (GamePref.sInstance.Old != current.name)
            {
                if (current.name == "Random")
                {
                    transform.Find("Page0/red/Random").gameObject.SetActive(true);
                    transform.Find("Page0/ok/Random").gameObject.SetActive(true);

                    // Old differs from "Random" here, so it is a car and its number gives the
                    // page: "Player_9" gives 9 and Page1.
                    string page = int.Parse(GamePref.sInstance.Old.Remove(0, 7)) <= 7 ? "Page0" : "Page1";
                    transform.Find(page + "/red/" + GamePref.sInstance.Old).gameObject.SetActive(false);
                    transform.Find(page + "/ok/" + GamePref.sInstance.Old).gameObject.SetActive(false);
                    transform.Find("Page0/ok/Random").GetComponent<Image>().color = Color.green;
                    GamePref.sInstance.Old = GameObject.Find("Page0/Random").name;
                }
                else
                {
                    // The price is read before the owned check because Buying needs num; the label
                    // must hold a plain integer for int.Parse.
                    num = int.Parse(transform.Find("Page" + num当前页数 + "/zuan/" + current.name + "/num").GetComponent<Text>().text);

                    if (GamePref.sInstance.Player_Dic[go.name])   //这辆车已经有
                    {
                        OnButtonClick_Choose选择已有模型();

                    }
                    else   //这辆车没有
                    {
                        Buying();
                    }
                }
            }
        }
        else  //原来没有车模型
        {
            if (current.name == "Random")
            {
                transform.Find("Page0/red/Random").gameObject.SetActive(true);
                transform.Find("Page0/ok/Random").gameObject.SetActive(true);
                transform.Find("Page0/ok/Random").GetComponent<Image>().color = Color.green;
                // Only the markers and Old change in this branch; IsChoose stays false.
                transform.Find("Page0/red/Player_0").gameObject.SetActive(false);
                transform.Find("Page0/ok/Player_0").gameObject.SetActive(false);
                GamePref.sInstance.Old = transform.Find("Page0/Random").name;
            }
            else if (current.name == "Player_0")
            {
                // Player_0 needs no purchase; only its markers change, and Old is left as it was.
                transform.Find("Page0/red/Player_0").gameObject.SetActive(true);
                transform.Find("Page0/ok/Player_0").gameObject.SetActive(true);
                transform.Find("Page0/ok/Player_0").GetComponent<Image>().color = Color.green;
                if (GamePref.sInstance.Old == "Random")
                {
                    transform.Find("Page0/red/Random").gameObject.SetActive(false);
                    transform.Find("Page0/ok/Random").gameObject.SetActive(false);
                }
            }
            else
            {
                num = int.Parse(transform.Find("Page" + num当前页数 + "/zuan/" + go.name + "/num").GetComponent<Text>().text);
                // The main menu's carousel buys cars too, so this one may be owned already.
                if (GamePref.sInstance.Player_Dic[go.name])
                {
                    OnButtonClick_Choose选择已有模型();
                }
                else
                {
                    Buying();
                }
            }
        }
    }
    /// <summary>
    /// Buys current for num diamonds. The balance is a string parsed as long: with "120" and num 50
    /// it becomes "70"; with "40" it is left as it is and the not-enough panel flashes instead.
    /// </summary>
    public void Buying()
    {
        if (long.Parse(GamePref.sInstance.ZuanShiMoney) >= num)
        {
            GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) - num).ToString();
            if (GamePref.sInstance.IsMusicPlay)
            {
                // The purchase effect plays only when music is on.
                GamePool.SpawnBuySuccessful_购买成功(this);
            }
            // Random is deselected because the bought car becomes the selection.
            transform.Find("Page0/ok/Random").gameObject.SetActive(false);
            transform.Find("Page0/red/Random").gameObject.SetActive(false);

            transform.Find("Page" + num当前页数 + "/zuan/" + current.name + "/num").gameObject.SetActive(false);
            transform.Find("Page" + num当前页数 + "/yello/" + current.name).gameObject.SetActive(false);
            transform.Find("Page" + num当前页数 + "/zuan/" + current.name + "/zuan").gameObject.SetActive(false);
            transform.Find("Page" + num当前页数 + "/ok/" + current.name).gameObject.SetActive(true);
            transform.Find("Page" + num当前页数 + "/red/" + current.name).gameObject.SetActive(true);
            transform.Find("Page" + num当前页数 + "/ok/" + current.name).GetComponent<Image>().color = Color.green;

            // The showcase page comes from the car number, as in IsBuyInit.
            string name = current.name.Remove(0, 7);
            int pa = int.Parse(name);
            if (pa <= 7)
            {
                // StopAllCoroutines ends a running Ani模型动画 or an earlier showcase before the new
                // one starts; the showcase animates child 1 of the car's BaiKuang entry.
                StopAllCoroutines();
                StartCoroutine("Buy购买成功动画", transform.Find("Page0/BaiKuang/" + current.name).GetChild(1).gameObject);
            }
            else
            {
                StopAllCoroutines();
                StartCoroutine("Buy购买成功动画", transform.Find("Page1/BaiKuang/" + current.name).GetChild(1).gameObject);
            }

            // Old's markers are cleared before Old is overwritten below, because its name is
            // needed to build the paths.
            if ((GamePref.sInstance.Old != null) && (GamePref.sInstance.Old != "Random"))
            {
                string name2 = GamePref.sInstance.Old.Remove(0, 7);
                int pa2 = int.Parse(name2);
                if (pa2 <= 7)
                {
                    transform.Find("Page0/red/" + GamePref.sInstance.Old).gameObject.SetActive(false);
                    transform.Find("Page0/ok/" + GamePref.sInstance.Old).gameObject.SetActive(false);
                }
                else
                {
                    transform.Find("Page1/red/" + GamePref.sInstance.Old).gameObject.SetActive(false);
                    transform.Find("Page1/ok/" + GamePref.sInstance.Old).gameObject.SetActive(false);
                }

            }
            // Marks the car owned and selects it, so later clicks on it go through
            // OnButtonClick_Choose选择已有模型.
            GamePref.sInstance.SettingPlayerDic(current.name, true);
            GamePref.sInstance.Old = GamePref.sInstance.ChooseName_Player = current.name;
            GamePref.sInstance.IsChoose = true;
        }
        else
        {
            if (DD.DDLang.IsCN_OR_TW() && Xmain.isCH)
            {
                // Fades the panel in over 0.4 s, then back out after a 0.4 s delay, so it shows
                // for about 0.8 s in total.
                notEnoughPanel_CN.GetComponent<CanvasGroup>().DOFade(1, 0.4f);
                notEnoughPanel_CN.GetComponent<CanvasGroup>().DOFade(0, 0.4f).SetDelay(0.4f);
            }
            else
            {
                notEnoughPanel_EN.GetComponent<CanvasGroup>().DOFade(1, 0.4f);
                notEnoughPanel_EN.GetComponent<CanvasGroup>().DOFade(0, 0.4f).SetDelay(0.4f);
            }
        }
    }

    /// <summary>
    /// Relies on current from the last OnButtonClick鼠标按下; with no click yet it returns without any
    /// change.
    /// </summary>
    public void Ramdom_Choose随机选择()
    {
        GamePool.SpawnButtonClick_按钮点击(this);
        OnButtonClick_Choose选择已有模型();
    }


    public void LoadScene()
    {
        GamePool.SpawnButtonClick_按钮点击(this);
        SceneManager.LoadScene("main");
    }

    /// <summary>
    /// Showcase for a newly bought model. It pauses the shared bob, flies the model to world
    /// position (0, 0, z − 20) and enlarges it, then swings it. Afterwards it returns the model to
    /// its saved local position and scale and resumes the bob. The waits add up to 0.4 + 2 + 1 =
    /// 3.4 s.
    /// </summary>
    IEnumerator Buy购买成功动画(GameObject go)
    {
        s.Pause();
        Vector3 oldVe = go.transform.localPosition;
        Vector3 oldSc = go.transform.localScale;
        go.transform.DOMove(new Vector3(0, 0, go.transform.position.z - 20f), 0.4f);
        panel.SetActive(true);
        particle.SetActive(true);
        // Model number 3 grows threefold; every other model grows fourfold.
        if (int.Parse(go.name.Remove(0, 7)) == 3)
        {
            go.transform.DOScale(oldSc * 3f, 0.4f);
        }
        else
        {
            go.transform.DOScale(oldSc * 4f, 0.4f);
        }
        yield return new WaitForSeconds(0.4f);
        go.transform.DORotate(new Vector3(-90, 60, 0), 0.5f);
        // The swing is set for 12 loops of 1.5 s after a 0.5 s delay, but the wait below lasts 2
        // s, so DOPause halts it after its first 1.5 s.
        go.transform.DORotate(new Vector3(-90, -60, 0), 1.5f).SetLoops(12, LoopType.Yoyo).SetDelay(0.5f);
        yield return new WaitForSeconds(2f);
        go.transform.DOPause();
        panel.SetActive(false);
        particle.SetActive(false);
        // Rotates by −90 on x relative to the current angle over 1 s, while position and scale
        // ease back over 0.4 s.
        go.transform.DOBlendableLocalRotateBy(new Vector3(-90, 0, 0), 1.0f);
        go.transform.DOLocalMove(oldVe, 0.4f);
        go.transform.DOScale(oldSc, 0.4f);
        yield return new WaitForSeconds(1f);
        // Resumes the idle bob, then runs Ani模型动画 again on the same sequence s.
        s.Play();
        StartCoroutine("Ani模型动画");
        StopCoroutine("Buy购买成功动画");
        DDLog.LogMethod(null);
    }
}
