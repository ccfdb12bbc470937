/*
 * Runs a main-menu screen that counts down a daily income window from a saved start time, turns
 * the time that has passed into a pending reward, and pays it into the saved diamond total when
 * the player claims it. FixedUpdate calls moneyTime, which refreshes the countdown and the
 * per-level income entry, and then addmoneytime, which sums those entries into Daymoney and
 * updates the labels and claim button. A claim through one of the three claim methods adds the
 * reward, starts a new window, and sets addmoney so that Update plays a burst of coin effects.
 * Start begins loading the game scene with activation held back, and LoadGame lets it through once
 * spirit is available. Most state is shared through GamePref.sInstance and static fields on Xmain.
 */
using DG.Tweening;
using System.Collections;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class XMainBth : MonoBehaviour
{
    //UI控制挂载脚本
    //挂载物体BTH上
    #region 按键绑定面板


    [Header("主武器面板")]
    public GameObject ZWeapon;

    [Header("副武器面板")]
    public GameObject FWeapon;

    [Header("金币面板")]
    public GameObject Money;

    [Header("日常收益时间")]
    public Text Moneytime;
    string stime;
    string stime2;
    [Header("日常收益金币")]
    public  Text Moneys;
    float stime3;
    /// <summary>
    /// Length of the income window in seconds (86400). moneyTime stretches it to the elapsed time
    /// once the window overruns, and each claim sets it back to 86400. Because it is static, every
    /// instance shares the value.
    /// </summary>
    public static int DayTime = 1 * 24 * 60 * 60;
    private int havemoney;

    [Header("收藏")]
    public GameObject Collect;

    
    /// <summary>
    /// t1 stamps a new window when it is written to OneTime. t2 holds the latest clock reading
    /// taken by moneyTime, and Money日常收益按钮 compares against it, so that button sees whatever time
    /// the last FixedUpdate recorded.
    /// </summary>
    DateTime t1, t2;
    /// <summary>
    /// Time left in the window, split into hours, minutes and seconds. These are recomputed on each
    /// step and truncated to ints only when they are formatted.
    /// </summary>
    double hour;
    double min ;
    double sec ;
    /// <summary>
    /// Set by a claim. While it is true, AddJinBi金币池获得金币 spawns coin effects, and it clears the
    /// flag after the sixteenth coin.
    /// </summary>
    bool addmoney = false;//加日常
    int moneynum;
    float addTime = 0;
    public GameObject JinBi;
    public Button Moneydown;

    #endregion

    #region 获取奖励面板
    public static int FWeapons = 0;


    [Header("获取玩结算奖励后跳回这里的面板")]
    public GameObject panel;
    #endregion

    #region 体力不足面板
    [Header("体力不足面板")]
    public GameObject notspirit;
    public Text notspirit_text;
    #endregion
    #region 三倍日常收益获取面板

    [Header("三倍日常收益获取面板")]
    public GameObject daymoney_Three_gb;
    public Text daymoney_text;
    #endregion
    #region 设置面板
    [Header("设置面板")]
    public GameObject settings;
    #endregion
    private GameObject coin;
    private ParticleSystem sui;
    public GameObject Z;//主角

    public Xmain xmain;//金币
    public PlayInformation pi;//主武器面板
    public Xbuff xb;//副武器面板

    /// <summary>
    /// The pending load of the game scene. LoadGame sets allowSceneActivation on it to switch
    /// scenes.
    /// </summary>
    public AsyncOperation async;
    /// <summary>
    /// Seconds since this component began stepping. LoadGame ignores clicks until the value reaches
    /// 1.
    /// </summary>
    float stime时间到了才能开始游戏 = 0;
    double money;
    int o = 0;//额外的钻石
    /// <summary>
    /// Once LoadGame sets this to 1, that path never deducts spirit again for the life of this
    /// component.
    /// </summary>
    int count减少体力次数 = 0;
    private void Awake()
    {
        // A stored tick count of zero also zeroes W, so moneyTime starts adding to W from nothing.
        if (GamePref.sInstance.Number==0)
        {
            GamePref.sInstance.W = GamePref.sInstance.Number;
           
        }
        
        
        
        // No stored start time means no window has begun. Stamping the current time gives
        // moneyTime a base to subtract from on its first step.
        if (GamePref.sInstance.OneTime==null)
        {
            t1 = DD.DDDateTool.Now;

            GamePref.sInstance.OneTime = t1.ToString();
        }
        

        notspirit_text.text = string.Format("({0} / 5)", GamePref.sInstance.Spirit);
        
    }
    public void Start()
    {
        // The load starts now, but the next scene stays hidden until LoadGame sets
        // allowSceneActivation to true.
        async = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync("XGame3D");
        async.allowSceneActivation = false;// 禁止loadlevel后自动进入下一个场景

    }
   
    void Update()
    {

        AddJinBi金币池获得金币();
        
    }
    
    /// <summary>
    /// Time.deltaTime read inside FixedUpdate is the fixed step, so both the start delay and the
    /// countdown advance in physics-step time.
    /// </summary>
    void FixedUpdate()
    {
        //FixedUpdate一秒50帧 0.02秒1帧
        stime时间到了才能开始游戏 += Time.deltaTime;

        moneyTime();//计算时间差

        addmoneytime();//计算原来日常收益等级加上剩余时间产出的钻石
        
    }
    /// <summary>
    /// 日常收益里获得金币
    /// </summary>
    void AddJinBi金币池获得金币()
    {
        if (addmoney == true)
        {

            //UI获得金币的动画
            addTime += Time.deltaTime;
            // Spawns at most one coin for each 0.02 s of frame time, and 16 coins in total
            // (moneynum 0 through 15). Each coin starts at (-2.5, 0, 0), is flipped 180° on z, and
            // tweens within 0.1 s to a random point in x -2.78..-1.24 and y -1.23..1.9.
            if (addTime >= 0.02f && moneynum <= 15)
            {
                sui = GamePool.JinBiDead金币碎块(this);
                sui.transform.position = new Vector3(-2.5f, 0, 0);
                coin = GamePool.SpawnMain得到钻石效果(this);
                coin.name = "JinBi";
                coin.transform.localScale = Vector3.one * 0.8f;
                coin.transform.rotation = Quaternion.Euler(0, 0, 180);
                coin.AddComponent<ZuanshiGo>();
                coin.AddComponent<ZuanShiRotate>();
                coin.GetComponent<ZuanshiGo>().Main = true;
                coin.GetComponent<ZuanshiGo>().Z = Z;
                coin.transform.position = new Vector3(-2.5f, 0, 0);
                coin.transform.DOLocalMove(new Vector3(UnityEngine.Random.Range(-2.78f, -1.24f), UnityEngine.Random.Range(-1.23f, 1.9f), 0), 0.1f);
                addTime = 0;
                moneynum++;
            }
            // Resetting the counter and the flag after the sixteenth coin lets the next claim play
            // a fresh burst.
            if (moneynum > 15)
            {
                addTime = 0;
                moneynum = 0;
                addmoney = false;
            }





        }
    }

    #region 领取体力
    /// <summary>
    /// 领取体力
    /// </summary>
    public void Addspirit获取体力()
    {
        // The 20 spirit points are granted, and both panels closed, only inside the ad callback
        // and only when it reports success.
        DD.DDAd.sInstance.RewardAdShow(delegate (bool yes)
        {
            if (!yes)
            {
                return;
            }
            daymoney_Three_gb.SetActive(false);
            GamePref.sInstance.Spirit += 20;
            if (GamePref.sInstance.IsMusicPlay)
            {
                GamePool.AddSprite吃体力音乐(this);
            }
            notspirit.SetActive(false);
        });

    }
    #endregion

    #region 计算时间差
    void moneyTime()
    {

        // Without a stored start time, this block is skipped and the label shows the previous
        // hour, minute and second values, which are zero before any step.
        if (GamePref.sInstance.OneTime!=null)
        {
            t2 = DD.DDDateTool.Now;
            DateTime t3 = Convert.ToDateTime(GamePref.sInstance.OneTime);
            

            // Stores the seconds digit of the time left in a fixed 86400 s window. For example,
            // 100 s elapsed gives (86400 − 100) % 60 = 20.
            GamePref.sInstance.Sec = (float)(24 * 60 * 60 - (t2 - t3).TotalSeconds) % 60;

            // Once the elapsed time passes DayTime, DayTime is raised to match it, so the time
            // left becomes 0. Number is then pinned at 8640, which is 86400 / 10 in the 10-second
            // ticks used below.
            if ((DayTime - (t2 - t3).TotalSeconds) < 0)
            {
                DayTime = (int)(t2 - t3).TotalSeconds;
                GamePref.sInstance.Number = 8640;
            }
            else if ((DayTime - (t2 - t3).TotalSeconds) >= 0)
            {

                // Counts whole 10-second ticks since the start time. For example, 125 s elapsed
                // gives 12.
                GamePref.sInstance.Number = (int)((t2 - t3).TotalSeconds / 10);
            }

            // Worked example: 3725 s elapsed leaves 82675 s. That gives hour 22.96, min (82675 %
            // 3600) / 60 = 57.9 and sec 55, which display as 22:57:55.
            hour = (DayTime - (t2 - t3).TotalSeconds) / 3600;

            min = ((DayTime - (t2 - t3).TotalSeconds) % 3600 / 60);
            sec = (DayTime - (t2 - t3).TotalSeconds) % 60;
            // Q remembers how many ticks have already been credited, so W grows by exactly the
            // number of new ticks. The line after this block then sets the current level's entry
            // to W times that level's base return, while entries for other levels keep their
            // values until a claim zeroes them.
            while (GamePref.sInstance.Number > GamePref.sInstance.Q)
            {

                GamePref.sInstance.Q += 1;
                GamePref.sInstance.W += 1;

            }


            //求出原日常收益里面的钻石
            GamePref.sInstance.日常收益[GamePref.sInstance.MoneyDailyLevel] = GamePref.sInstance.W * GameUpdateCenter.GetDailyBonus日常收益基础回报(GamePref.sInstance.MoneyDailyLevel);



        }
        // Minutes and seconds below 10 get a leading zero. Hours are never padded.
        if ((int)min < 10)
        {

            if ((int)sec < 10)
            {
                Moneytime.text = string.Format("{0}:0{1}:0{2}", (int)hour, (int)min, (int)sec);
            }
            else
            {
                Moneytime.text = string.Format("{0}:0{1}:{2}", (int)hour, (int)min, (int)sec);
            }
        }
        else
        {

            if ((int)sec < 10)
            {
                Moneytime.text = string.Format("{0}:{1}:0{2}", (int)hour, (int)min, (int)sec);
            }
            else
            {
                Moneytime.text = string.Format("{0}:{1}:{2}", (int)hour, (int)min, (int)sec);
            }
        }
    }
    #endregion



    #region 计算日常收益
    /// <summary>
    ///计算原来日常收益等级加上剩余时间产出的钻石
    /// </summary>
    void addmoneytime()
    {

        // Sums every per-level entry; zero entries add nothing.
        double incomeSum = 0;
        for (int i = 0; i < GamePref.sInstance.日常收益.Count; i++)
        {
            if (GamePref.sInstance.日常收益[i] != 0)
            {
                incomeSum += GamePref.sInstance.日常收益[i];

            }
        }

        double moneyget=0;
        // On this branch the sum is divided by 10 and floored. For example, entries of 250 and 37
        // give floor(28.7) = 28.
        if(money<1000)
        {
            moneyget = Mathf.Floor((float)(incomeSum / 10));
        }
        else
        {
            moneyget = money / 10 ;
        }
       
        GamePref.sInstance.Daymoney = moneyget;



        // The claim button is disabled while the reward is zero or negative.
        if (GamePref.sInstance.Daymoney <= 0)
        {
            Moneydown.interactable = false;
        }
        else
        {
            Moneydown.interactable = true;
        }


        // Large rewards are scaled and shown with one decimal and a literal suffix. For example,
        // 2345678 ≥ 1000000 gives 2.345678, which formats as "2.3M".
        if (GamePref.sInstance.Daymoney >= 1000000000)
        {

            daymoney_text.text = (GamePref.sInstance.Daymoney / 1000000000).ToString("0.0S");
            Moneys.text = (GamePref.sInstance.Daymoney / 1000000000).ToString("0.0S");

        }
        else if (GamePref.sInstance.Daymoney >= 1000000)
        {
            daymoney_text.text = (GamePref.sInstance.Daymoney / 1000000).ToString("0.0M");
            Moneys.text = (GamePref.sInstance.Daymoney / 1000000).ToString("0.0M");
        }
        else if (GamePref.sInstance.Daymoney >= 1000)
        {

            daymoney_text.text = (GamePref.sInstance.Daymoney / 1000).ToString("0.0K");
            Moneys.text = (GamePref.sInstance.Daymoney / 1000).ToString("0.0K");
        }
        else if (GamePref.sInstance.Daymoney < 1000)
        {

            daymoney_text.text = GamePref.sInstance.Daymoney.ToString();
            Moneys.text = GamePref.sInstance.Daymoney.ToString();
        }




    }
    #endregion

    #region 领取日常收益
    #region 点击日常收益中的按钮开始计算
    /// <summary>
    /// Pays the reward once directly only within the first 180 s of the window. Later clicks open
    /// the triple-reward panel instead. The elapsed time uses t2 from the last moneyTime step.
    /// </summary>
    public void Money日常收益按钮()
    {
        if (GamePref.sInstance.IsMusicPlay)
        {
            GamePool.SpawnButtonClick_按钮点击(this);
        }


        if ((t2 - Convert.ToDateTime(GamePref.sInstance.OneTime)).TotalSeconds > 3 * 60)
        {
            daymoney_Three_gb.SetActive(true);
        }

        else
        {
            //开始计算

            addmoney = true;

            Xmain.ZWisOnBuy = true;
            Xmain.FWisOnBuy = true;



            Xmain.MisOnBuy = true;

            //将数值还原
            DayTime = 24 * 60 * 60;
            // Restarting the window: the new timestamp plus zeroed Q and W make the next moneyTime
            // count ticks from zero.
            t1 = DD.DDDateTool.Now;

            GamePref.sInstance.Q = 0;
            GamePref.sInstance.W = 0;

            GamePref.sInstance.OneTime = t1.ToString();

            // The saved total is capped at 18 nines.
            GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) + (long)GamePref.sInstance.Daymoney).ToString();
            // long.Parse throws if the stored total is not an integer string. After adding, the
            // total is clamped to eighteen nines.
            if (long.Parse(GamePref.sInstance.ZuanShiMoney) >= 999999999999999999)
            {
                GamePref.sInstance.ZuanShiMoney = "999999999999999999";
            }


            // Zeroes every level's income and deletes the PlayerPrefs keys "0money", "1money", and
            // so on, so no old income carries into the new window.
            for (int i = 0; i < GamePref.sInstance.日常收益.Count; i++)
            {
                GamePref.sInstance.日常收益[i] = 0;
                PlayerPrefs.DeleteKey(i + "money");
            }

            //添加宝箱个数
            xmain.money金币();//调用宝箱计数的方法

            


            //刷新三个面板的钱

            pi.btnIsOn();
            // Once the new total is stored, the two panels refresh their button states from it.
            xb.btnIsOn();
        }





    }
    #endregion
    #region 按天计算日常收益一倍钻石
    /// <summary>
    /// 点击日常收益中的按钮开始计算一倍
    /// </summary>
    public void daymoney_one一倍金币获取()
    {
        // Runs the same single-payout steps as the claim button, without the time check, and also
        // closes the triple-reward panel.
        if (GamePref.sInstance.IsMusicPlay)
        {
            GamePool.SpawnButtonClick_按钮点击(this);
        }


        //开始计算


        //开启日常收益的计算
        addmoney = true;


        Xmain.ZWisOnBuy = true;
        Xmain.FWisOnBuy = true;

    

        Xmain.MisOnBuy = true;

        //将数值还原
        DayTime = 24 * 60 * 60;
        t1 = DD.DDDateTool.Now;
        GamePref.sInstance.Q = 0;
        GamePref.sInstance.W = 0;

        GamePref.sInstance.OneTime = t1.ToString();

        GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) + (long)GamePref.sInstance.Daymoney).ToString();
        if (long.Parse(GamePref.sInstance.ZuanShiMoney)>=999999999999999999)
        {
            GamePref.sInstance.ZuanShiMoney = "999999999999999999";
        }
        

        //关闭自己的界面
        daymoney_Three_gb.SetActive(false);


        for (int i = 0; i < GamePref.sInstance.日常收益.Count; i++)
        {
            GamePref.sInstance.日常收益[i] = 0;
            PlayerPrefs.DeleteKey(i + "money");
        }

        //添加宝箱个数
        xmain.money金币();//调用宝箱计数的方法




        //刷新三个面板的钱

        pi.btnIsOn();
        xb.btnIsOn();
    }
    #endregion
    #region 按天计算日常收益三倍钻石
    /// <summary>
    /// 点击日常收益中的按钮开始计算三倍
    /// </summary>
    public void daymoney_three三倍金币获取()
    {
        if (GamePref.sInstance.IsMusicPlay)
        {
            GamePool.SpawnButtonClick_按钮点击(this);
        }



        // All changes happen only after the ad reports success. The cast to long applies to
        // Daymoney before the multiplication, so a reward of 28.0 adds 84.
        DD.DDAd.sInstance.RewardAdShow(delegate (bool yes)
        {
            if (!yes)
            {
                return;
            }
            //开始计算

            //开启日常收益的计算
            addmoney = true;


            Xmain.ZWisOnBuy = true;
            Xmain.FWisOnBuy = true;



            Xmain.MisOnBuy = true;

            //将数值还原
            DayTime = 24 * 60 * 60;
            t1 = DD.DDDateTool.Now;
            GamePref.sInstance.Q = 0;
            GamePref.sInstance.W = 0;

            GamePref.sInstance.OneTime = t1.ToString();
            // Like the single payout, but triple. A failed ad leaves the window, the income
            // entries and the total untouched.
            GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) + (long)GamePref.sInstance.Daymoney*3).ToString();
            if (long.Parse(GamePref.sInstance.ZuanShiMoney) >= 999999999999999999)
            {
                GamePref.sInstance.ZuanShiMoney = "999999999999999999";
            }
            //关闭自己的界面
            daymoney_Three_gb.SetActive(false);


            for (int i = 0; i < GamePref.sInstance.日常收益.Count; i++)
            {
                GamePref.sInstance.日常收益[i] = 0;
                PlayerPrefs.DeleteKey(i + "money");
            }

            //添加宝箱个数
            xmain.money金币();//调用宝箱计数的方法




            //刷新三个面板的钱

            pi.btnIsOn();
            xb.btnIsOn();
        });






    }
    #endregion
    #endregion


    #region 点击开始游戏
    /// <summary>
    /// Clicks count only after 1 s and while IsOneHelp is false. With at least 5 spirit and yesgame
    /// true, it deducts 5 at most once and activates the preloaded scene. With yesgame false, the
    /// click only closes the spirit panel and sets yesgame, so a second click is needed to start.
    /// </summary>
    public void LoadGame()
    {

        
        //开始游戏
        if (stime时间到了才能开始游戏 >= 1f && !GamePref.sInstance.IsOneHelp)
        {
            
            //判断体力
            if (GamePref.sInstance.Spirit >= 5)
            {

                if (GamePref.sInstance.yesgame)
                {
                    //会进来两次减少两格体力
                    //将消耗体力的次数减少到一次
                    if (count减少体力次数 == 0)
                    {
                        GamePref.sInstance.Spirit -= 5;
                        count减少体力次数 = 1;
                    }
                    if (GamePref.sInstance.IsMusicPlay)
                    {
                        GamePool.SpawnButtonClick_按钮点击(this);
                    }
                    ButtonController_Main.panelsettrue = false;
                    async.allowSceneActivation = true;

                }
                else
                {
                    notspirit.SetActive(false);
                    GamePref.sInstance.yesgame = true;
                    Xmain.UIpushCount = 0;
                }



            }
            else
            {
                if (GamePref.sInstance.IsMusicPlay)
                {
                    GamePool.SpawnButtonClick_按钮点击(this);
                }
                // With too little spirit, each click toggles the spirit panel. Opening it sets
                // yesgame false and UIpushCount 2, and closing it sets them back to true and 0.
                if (!notspirit.activeInHierarchy)
                {
                    notspirit.SetActive(true);

                    GamePref.sInstance.yesgame = false;
                    Xmain.UIpushCount = 2;

                }
                else
                {
                    notspirit.SetActive(false);

                    GamePref.sInstance.yesgame = true;
                    Xmain.UIpushCount = 0;
                }

            }


        }



    }
    #endregion

    #region 协成
    /// <summary>
    /// When started as a coroutine, fades the panel image to 80% black over 1 s and waits 0.5 s.
    /// Nothing follows the wait.
    /// </summary>
    IEnumerator gameStart()
    {

        panel.GetComponent<Image>().DOColor(new Color(0, 0, 0, 0.8f), 1);
        yield return new WaitForSeconds(0.5f);


    }
    #endregion

    #region 开始游戏，按钮点击消失
    /// <summary>
    /// When UIpushCount is 1, hides all six panels and clears their Xmain flags. When it is 0, only
    /// sets yesgame. Any other value, such as the 2 set when the spirit panel opens, does nothing.
    /// </summary>
    public void pushGame点击了开始()
    {
        if (Xmain.UIpushCount == 1)
        {
            if (GamePref.sInstance.IsMusicPlay)
            {
                GamePool.SpawnButtonClick_按钮点击(this);
            }

            ZWeapon.SetActive(false);
            FWeapon.SetActive(false);
            Money.SetActive(false);
            notspirit.SetActive(false);
            settings.SetActive(false);
            Collect.SetActive(false);
            Xmain.ZWeapon_on = false;
            Xmain.FWeapon_on = false;
            Xmain.Money_on = false;
            Xmain.contract_on = false;//进入游戏的按钮状态关闭
            Xmain.Collect_on = false;
            Xmain.UIpushCount = 0;
        }
        else if (Xmain.UIpushCount == 0)
        {
            GamePref.sInstance.yesgame = true;

        }




    }

    #endregion


}
