/*
 * Shows and sells the cards of one type, chosen by the card value on collect's XCollect component,
 * turning them into ZuanShiMoney. Refresh takes the row's sprite from I_S, the owned count from
 * the matching GamePref.sInstance counter, and the fixed single and ten-card prices. set卖卡片1 and
 * set卖卡片10 check the owned count, take cards off the counter, add the price to the string-stored
 * balance and cap it. They then call Refresh and xm.money金币(). The card type is read again on
 * every call, so changing XCollect.card at runtime takes effect at the next refresh or sale.
 * Prices are written twice, once as display text and once as sale amounts.
 */
using UnityEngine;
using UnityEngine.UI;
public class sellname : MonoBehaviour
{
    /// <summary>
    /// Must carry an XCollect component, whose card value decides which of the branches every
    /// method takes. GetComponent is called again in each else-if test, so a card near the end of
    /// the chain costs one lookup per branch checked.
    /// </summary>
    public GameObject collect;
    /// <summary>
    /// Indexed 0 to 13 in card order from shouyu to G5, so it needs fourteen sprites.
    /// </summary>
    public Sprite[] I_S;//获取照片Sprite的数组
    /// <summary>
    /// Only indices 0 and 1 are written, so at least two Text elements are required.
    /// </summary>
    public Text[] prices;//文字
    /// <summary>
    /// Read fresh from the GamePref.sInstance counter of the current card type on every Refresh, so
    /// it follows sales made by either sale method.
    /// </summary>
    public Text HaveNum;//文字
    /// <summary>
    /// Its money金币() method is called at the end of both sale methods, whether or not a card was
    /// sold.
    /// </summary>
    public Xmain xm;
    void Start()
    {
        // Fills the row before the first button press, so the count and prices match storage from
        // the start.
        Refresh();
    }

    // Update is called once per frame
    void Update()
    {
      
    }
    void FixedUpdate()
    {
       
    }
    /// <summary>
    /// Refreshes the icon, owned count and prices for the card type set on collect's XCollect. It
    /// runs in Start and after every sale so the count shown matches storage.
    /// </summary>
    public void Refresh()
    {
        // Thirteen card types are tested by name. Any other card value, G5 included, falls through
        // to the last branch and is shown with I_S[13] and G5_num.
        if (collect.GetComponent<XCollect>().card == MyName.shouyu)
        {
            this.GetComponent<Image>().sprite = I_S[0];
            HaveNum.text = GamePref.sInstance.ShouYu_num.ToString();
            // prices[0] is the single-card price and prices[1] the ten-card price; the
            // ten-card price is the single price times 15, e.g. 5 gives 75.
            prices[0].text = 5.ToString();
            // These amounts are display text only. The sale methods add their own literal amounts,
            // so a price change has to be made in Refresh and in both sale methods.
            prices[1].text = 75.ToString();
        }
        else if (collect.GetComponent<XCollect>().card == MyName.ren)
        {
            this.GetComponent<Image>().sprite = I_S[1];
            HaveNum.text = GamePref.sInstance.Ren_num.ToString();
            // Single prices rise by 5 per card type in branch order, from 5 for shouyu to 70 for
            // the final branch, and each ten-card price is 15 times the single one.
            prices[0].text = 10.ToString();
            prices[1].text = 150.ToString();
        }
        else if (collect.GetComponent<XCollect>().card == MyName.tuteng)
        {
            this.GetComponent<Image>().sprite = I_S[2];
            HaveNum.text = GamePref.sInstance.TuTeng_num.ToString();
            prices[0].text = 15.ToString();
            prices[1].text = 225.ToString();
        }
        else if (collect.GetComponent<XCollect>().card == MyName.zhonggu)
        {
            this.GetComponent<Image>().sprite = I_S[3];
            HaveNum.text = GamePref.sInstance.ZhongGu_num.ToString();
            prices[0].text = 20.ToString();
            prices[1].text = 300.ToString();
        }
        else if (collect.GetComponent<XCollect>().card == MyName.fenghuo)
        {
            this.GetComponent<Image>().sprite = I_S[4];
            HaveNum.text = GamePref.sInstance.FengHuo_num.ToString();
            prices[0].text = 25.ToString();
            prices[1].text = 375.ToString();
        }
        else if (collect.GetComponent<XCollect>().card == MyName.yichuan)
        {
            this.GetComponent<Image>().sprite = I_S[5];
            HaveNum.text = GamePref.sInstance.YiChuan_num.ToString();
            prices[0].text = 30.ToString();
            prices[1].text = 450.ToString();
        }
        else if (collect.GetComponent<XCollect>().card == MyName.xinge)
        {
            this.GetComponent<Image>().sprite = I_S[6];
            HaveNum.text = GamePref.sInstance.XinGe_num.ToString();
            prices[0].text = 35.ToString();
            prices[1].text = 525.ToString();
        }
        else if (collect.GetComponent<XCollect>().card == MyName.dianbao)
        {
            this.GetComponent<Image>().sprite = I_S[7];
            HaveNum.text = GamePref.sInstance.DianBao_num.ToString();
            prices[0].text = 40.ToString();
            prices[1].text = 600.ToString();
        }
        else if (collect.GetComponent<XCollect>().card == MyName.dianhuaji)
        {
            this.GetComponent<Image>().sprite = I_S[8];
            HaveNum.text = GamePref.sInstance.DianHuaJi_num.ToString();
            prices[0].text = 45.ToString();
            prices[1].text = 675.ToString();
        }
        else if (collect.GetComponent<XCollect>().card == MyName.G1)
        {
            // G1 to G5 use I_S[9] to I_S[13], so the order of the sprites in I_S must follow the
            // order of these branches.
            this.GetComponent<Image>().sprite = I_S[9];
            HaveNum.text = GamePref.sInstance.G1_num.ToString();
            prices[0].text = 50.ToString();
            prices[1].text = 750.ToString();
        }
        else if (collect.GetComponent<XCollect>().card == MyName.G2)
        {
            this.GetComponent<Image>().sprite = I_S[10];
            HaveNum.text = GamePref.sInstance.G2_num.ToString();
            prices[0].text = 55.ToString();
            prices[1].text = 825.ToString();
        }
        else if (collect.GetComponent<XCollect>().card == MyName.G3)
        {
            this.GetComponent<Image>().sprite = I_S[11];
            HaveNum.text = GamePref.sInstance.G3_num.ToString();
            prices[0].text = 60.ToString();
            prices[1].text = 900.ToString();
        }
        else if (collect.GetComponent<XCollect>().card == MyName.G4)
        {
            this.GetComponent<Image>().sprite = I_S[12];
            HaveNum.text = GamePref.sInstance.G4_num.ToString();
            prices[0].text = 65.ToString();
            prices[1].text = 975.ToString();
        }
        else 
        {
            // Reached for G5 and for any card value not matched above, so it also covers values
            // that have no sale branch.
            this.GetComponent<Image>().sprite = I_S[13];
            HaveNum.text = GamePref.sInstance.G5_num.ToString();
            prices[0].text = 70.ToString();
            prices[1].text = 1050.ToString();
        }
    }
    /// <summary>
    /// Sells one card of the current type. If at least one is owned, the counter drops by one and
    /// the single price is added to ZuanShiMoney. With none owned no value changes, but the click
    /// sound, Refresh and money金币() still run.
    /// </summary>
    public void set卖卡片1()
    {
        // The click sound depends only on IsMusicPlay and comes before the ownership check, so it
        // also plays when no card can be sold.
        if (GamePref.sInstance.IsMusicPlay == true)
            GamePool.SpawnButtonClick_按钮点击(this);
        // Unlike Refresh, this chain tests G5 by name, so a card value outside the fourteen types
        // sells nothing here.
        if (collect.GetComponent<XCollect>().card == MyName.shouyu)
        {
            // The guard keeps the counter from going below zero. For example, with 0 owned nothing
            // is subtracted or added.
            if (GamePref.sInstance.ShouYu_num >= 1)
            {
                GamePref.sInstance.ShouYu_num = GamePref.sInstance.ShouYu_num - 1;
                // ZuanShiMoney is stored as a string, so each sale parses it to long, adds the
                // price and writes the result back. If the stored string is not an integer,
                // long.Parse throws and the rest of the method, Refresh included, does not run.
                GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) + 5).ToString();
                // The cap 999999999999999999 sits below long.MaxValue (about 9.22e18), so adding
                // any price here to a capped balance cannot overflow before the cap is applied
                // again. For example, 999999999999999990 plus 15 gives 1000000000000000005, which
                // is set back to the cap.
                if (long.Parse(GamePref.sInstance.ZuanShiMoney) >= 999999999999999999)
                {
                    GamePref.sInstance.ZuanShiMoney = "999999999999999999";
                }

            }
        }
        else if (collect.GetComponent<XCollect>().card == MyName.ren)
        {
            // Each branch changes only its own GamePref counter. Adding a card type therefore
            // needs a new branch in Refresh and in both sale methods, plus a sprite in I_S.
            if (GamePref.sInstance.Ren_num >= 1)
            {
                GamePref.sInstance.Ren_num = GamePref.sInstance.Ren_num - 1;
                GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) + 10).ToString();
                if (long.Parse(GamePref.sInstance.ZuanShiMoney) >= 999999999999999999)
                {
                    GamePref.sInstance.ZuanShiMoney = "999999999999999999";
                }

            }

        }
        else if (collect.GetComponent<XCollect>().card == MyName.tuteng)
        {
            if (GamePref.sInstance.TuTeng_num >= 1)
            {
                GamePref.sInstance.TuTeng_num = GamePref.sInstance.TuTeng_num - 1;
                GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) + 15).ToString();
                if (long.Parse(GamePref.sInstance.ZuanShiMoney) >= 999999999999999999)
                {
                    GamePref.sInstance.ZuanShiMoney = "999999999999999999";
                }

            }

        }
        else if (collect.GetComponent<XCollect>().card == MyName.zhonggu)
        {
            if (GamePref.sInstance.ZhongGu_num >= 1)
            {
                GamePref.sInstance.ZhongGu_num = GamePref.sInstance.ZhongGu_num - 1;
                GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) + 20).ToString();
                if (long.Parse(GamePref.sInstance.ZuanShiMoney) >= 999999999999999999)
                {
                    GamePref.sInstance.ZuanShiMoney = "999999999999999999";
                }

            }

        }
        else if (collect.GetComponent<XCollect>().card == MyName.fenghuo)
        {
            if (GamePref.sInstance.FengHuo_num >= 1)
            {
                GamePref.sInstance.FengHuo_num = GamePref.sInstance.FengHuo_num - 1;
                GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) + 25).ToString();
                if (long.Parse(GamePref.sInstance.ZuanShiMoney) >= 999999999999999999)
                {
                    GamePref.sInstance.ZuanShiMoney = "999999999999999999";
                }
            }
        }
        else if (collect.GetComponent<XCollect>().card == MyName.yichuan)
        {
            if (GamePref.sInstance.YiChuan_num >= 1)
            {
                GamePref.sInstance.YiChuan_num = GamePref.sInstance.YiChuan_num - 1;
                // The same steps as the branches above, with the cap check written on the same
                // line as the addition.
                GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) + 30).ToString(); if (long.Parse(GamePref.sInstance.ZuanShiMoney) >= 999999999999999999)
                {
                    GamePref.sInstance.ZuanShiMoney = "999999999999999999";
                }

            }

        }
        else if (collect.GetComponent<XCollect>().card == MyName.xinge)
        {
            if (GamePref.sInstance.XinGe_num >= 1)
            {
                GamePref.sInstance.XinGe_num = GamePref.sInstance.XinGe_num - 1;
                GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) + 35).ToString(); if (long.Parse(GamePref.sInstance.ZuanShiMoney) >= 999999999999999999)
                {
                    GamePref.sInstance.ZuanShiMoney = "999999999999999999";
                }

            }

        }
        else if (collect.GetComponent<XCollect>().card == MyName.dianbao)
        {
            if (GamePref.sInstance.DianBao_num >= 1)
            {
                GamePref.sInstance.DianBao_num = GamePref.sInstance.DianBao_num - 1;
                GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) + 40).ToString(); if (long.Parse(GamePref.sInstance.ZuanShiMoney) >= 999999999999999999)
                {
                    GamePref.sInstance.ZuanShiMoney = "999999999999999999";
                }

            }

        }
        else if (collect.GetComponent<XCollect>().card == MyName.dianhuaji)
        {
            if (GamePref.sInstance.DianHuaJi_num >= 1)
            {
                GamePref.sInstance.DianHuaJi_num = GamePref.sInstance.DianHuaJi_num - 1;
                GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) + 45).ToString(); if (long.Parse(GamePref.sInstance.ZuanShiMoney) >= 999999999999999999)
                {
                    GamePref.sInstance.ZuanShiMoney = "999999999999999999";
                }

            }

        }
        else if (collect.GetComponent<XCollect>().card == MyName.G1)
        {
            if (GamePref.sInstance.G1_num >= 1)
            {
                GamePref.sInstance.G1_num = GamePref.sInstance.G1_num - 1;
                GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) + 50).ToString(); if (long.Parse(GamePref.sInstance.ZuanShiMoney) >= 999999999999999999)
                {
                    GamePref.sInstance.ZuanShiMoney = "999999999999999999";
                }

            }

        }
        else if (collect.GetComponent<XCollect>().card == MyName.G2)
        {
            if (GamePref.sInstance.G2_num >= 1)
            {
                GamePref.sInstance.G2_num = GamePref.sInstance.G2_num - 1;
                GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) + 55).ToString(); if (long.Parse(GamePref.sInstance.ZuanShiMoney) >= 999999999999999999)
                {
                    GamePref.sInstance.ZuanShiMoney = "999999999999999999";
                }

            }
        }
        else if (collect.GetComponent<XCollect>().card == MyName.G3)
        {
            if (GamePref.sInstance.G3_num >= 1)
            {
                GamePref.sInstance.G3_num = GamePref.sInstance.G3_num - 1;
                GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) + 60).ToString(); if (long.Parse(GamePref.sInstance.ZuanShiMoney) >= 999999999999999999)
                {
                    GamePref.sInstance.ZuanShiMoney = "999999999999999999";
                }

            }

        }
        else if (collect.GetComponent<XCollect>().card == MyName.G4)
        {
            if (GamePref.sInstance.G4_num >= 1)
            {
                GamePref.sInstance.G4_num = GamePref.sInstance.G4_num - 1;
                GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) + 65).ToString(); if (long.Parse(GamePref.sInstance.ZuanShiMoney) >= 999999999999999999)
                {
                    GamePref.sInstance.ZuanShiMoney = "999999999999999999";
                }

            }

        }
        else if (collect.GetComponent<XCollect>().card == MyName.G5)
        {
            if (GamePref.sInstance.G5_num >= 1)
            {
                GamePref.sInstance.G5_num = GamePref.sInstance.G5_num - 1;
                // 70 is the largest single price and matches the amount Refresh shows for the
                // final branch.
                GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) + 70).ToString(); if (long.Parse(GamePref.sInstance.ZuanShiMoney) >= 999999999999999999)
                {
                    GamePref.sInstance.ZuanShiMoney = "999999999999999999";
                }

            }

        }
        // Runs after every branch, including when nothing was sold, so HaveNum always shows the
        // counter's current value after a click.
        Refresh();
        xm.money金币();
    }
    /// <summary>
    /// Sells ten cards at once. It needs at least ten owned, subtracts ten and adds the single
    /// price times 15. For ren, 12 owned leaves 2 and adds 150, against 100 for ten single sales,
    /// while 9 owned sells nothing.
    /// </summary>
    public void set卖卡片10()
    {
        // As in set卖卡片1, the click sound comes before the count check, so it plays even when fewer
        // than ten are owned.
        if (GamePref.sInstance.IsMusicPlay == true)
            GamePool.SpawnButtonClick_按钮点击(this);
        if (collect.GetComponent<XCollect>().card == MyName.shouyu)
        {
            // With fewer than ten, for example 9, nothing is sold here, though set卖卡片1 can still
            // sell those cards one at a time.
            if (GamePref.sInstance.ShouYu_num >= 10)
            {
                GamePref.sInstance.ShouYu_num = GamePref.sInstance.ShouYu_num - 10;
                // 5 * 15 = 75, the same figure Refresh shows in prices[1] for this card type.
                GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) + 5 * 15).ToString();
                if (long.Parse(GamePref.sInstance.ZuanShiMoney) >= 999999999999999999)
                {
                    GamePref.sInstance.ZuanShiMoney = "999999999999999999";
                }

            }
        }
        else if (collect.GetComponent<XCollect>().card == MyName.ren)
        {
            if (GamePref.sInstance.Ren_num >= 10)
            {
                GamePref.sInstance.Ren_num = GamePref.sInstance.Ren_num - 10;
                // 10 * 15 = 150, which matches the ten-card text that Refresh writes for ren.
                GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) + 10 * 15).ToString();
                if (long.Parse(GamePref.sInstance.ZuanShiMoney) >= 999999999999999999)
                {
                    GamePref.sInstance.ZuanShiMoney = "999999999999999999";
                }

            }

        }
        else if (collect.GetComponent<XCollect>().card == MyName.tuteng)
        {
            if (GamePref.sInstance.TuTeng_num >= 10)
            {
                GamePref.sInstance.TuTeng_num = GamePref.sInstance.TuTeng_num - 10;
                GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) + 15 * 15).ToString();
                if (long.Parse(GamePref.sInstance.ZuanShiMoney) >= 999999999999999999)
                {
                    GamePref.sInstance.ZuanShiMoney = "999999999999999999";
                }

            }

        }
        else if (collect.GetComponent<XCollect>().card == MyName.zhonggu)
        {
            if (GamePref.sInstance.ZhongGu_num >= 10)
            {
                GamePref.sInstance.ZhongGu_num = GamePref.sInstance.ZhongGu_num - 10;
                GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) + 20 * 15).ToString();
                if (long.Parse(GamePref.sInstance.ZuanShiMoney) >= 999999999999999999)
                {
                    GamePref.sInstance.ZuanShiMoney = "999999999999999999";
                }

            }

        }
        else if (collect.GetComponent<XCollect>().card == MyName.fenghuo)
        {
            if (GamePref.sInstance.FengHuo_num >= 10)
            {
                GamePref.sInstance.FengHuo_num = GamePref.sInstance.FengHuo_num - 10;
                // 25 * 15 = 375. The multiplication is done in int before the sum is widened to
                // long, and every product here is small.
                GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) + 25 * 15).ToString(); if (long.Parse(GamePref.sInstance.ZuanShiMoney) >= 999999999999999999)
                {
                    GamePref.sInstance.ZuanShiMoney = "999999999999999999";
                }

            }
        }
        else if (collect.GetComponent<XCollect>().card == MyName.yichuan)
        {
            if (GamePref.sInstance.YiChuan_num >= 10)
            {
                GamePref.sInstance.YiChuan_num = GamePref.sInstance.YiChuan_num - 10;
                GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) + 30 * 15).ToString(); if (long.Parse(GamePref.sInstance.ZuanShiMoney) >= 999999999999999999)
                {
                    GamePref.sInstance.ZuanShiMoney = "999999999999999999";
                }

            }

        }
        else if (collect.GetComponent<XCollect>().card == MyName.xinge)
        {
            if (GamePref.sInstance.XinGe_num >= 10)
            {
                GamePref.sInstance.XinGe_num = GamePref.sInstance.XinGe_num - 10;
                GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) + 35 * 15).ToString(); if (long.Parse(GamePref.sInstance.ZuanShiMoney) >= 999999999999999999)
                {
                    GamePref.sInstance.ZuanShiMoney = "999999999999999999";
                }

            }

        }
        else if (collect.GetComponent<XCollect>().card == MyName.dianbao)
        {
            if (GamePref.sInstance.DianBao_num >= 10)
            {
                GamePref.sInstance.DianBao_num = GamePref.sInstance.DianBao_num - 10;
                GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) + 40 * 15).ToString(); if (long.Parse(GamePref.sInstance.ZuanShiMoney) >= 999999999999999999)
                {
                    GamePref.sInstance.ZuanShiMoney = "999999999999999999";
                }

            }

        }
        else if (collect.GetComponent<XCollect>().card == MyName.dianhuaji)
        {
            if (GamePref.sInstance.DianHuaJi_num >= 10)
            {
                GamePref.sInstance.DianHuaJi_num = GamePref.sInstance.DianHuaJi_num - 10;
                GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) + 45 * 15).ToString(); if (long.Parse(GamePref.sInstance.ZuanShiMoney) >= 999999999999999999)
                {
                    GamePref.sInstance.ZuanShiMoney = "999999999999999999";
                }

            }

        }
        else if (collect.GetComponent<XCollect>().card == MyName.G1)
        {
            if (GamePref.sInstance.G1_num >= 10)
            {
                GamePref.sInstance.G1_num = GamePref.sInstance.G1_num - 10;
                GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) + 50 * 15).ToString(); if (long.Parse(GamePref.sInstance.ZuanShiMoney) >= 999999999999999999)
                {
                    GamePref.sInstance.ZuanShiMoney = "999999999999999999";
                }

            }

        }
        else if (collect.GetComponent<XCollect>().card == MyName.G2)
        {
            if (GamePref.sInstance.G2_num >= 10)
            {
                GamePref.sInstance.G2_num = GamePref.sInstance.G2_num - 10;
                GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) + 55 * 15).ToString(); if (long.Parse(GamePref.sInstance.ZuanShiMoney) >= 999999999999999999)
                {
                    GamePref.sInstance.ZuanShiMoney = "999999999999999999";
                }

            }
        }
        else if (collect.GetComponent<XCollect>().card == MyName.G3)
        {
            if (GamePref.sInstance.G3_num >= 10)
            {
                GamePref.sInstance.G3_num = GamePref.sInstance.G3_num - 10;
                GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) + 60 * 15).ToString(); if (long.Parse(GamePref.sInstance.ZuanShiMoney) >= 999999999999999999)
                {
                    GamePref.sInstance.ZuanShiMoney = "999999999999999999";
                }

            }

        }
        else if (collect.GetComponent<XCollect>().card == MyName.G4)
        {
            if (GamePref.sInstance.G4_num >= 10)
            {
                GamePref.sInstance.G4_num = GamePref.sInstance.G4_num - 10;
                GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) + 65 * 15).ToString(); if (long.Parse(GamePref.sInstance.ZuanShiMoney) >= 999999999999999999)
                {
                    GamePref.sInstance.ZuanShiMoney = "999999999999999999";
                }

            }

        }
        else if (collect.GetComponent<XCollect>().card == MyName.G5)
        {
            if (GamePref.sInstance.G5_num >= 10)
            {
                GamePref.sInstance.G5_num = GamePref.sInstance.G5_num - 10;
                // 70 * 15 = 1050 is the largest amount either sale method adds, and the gap
                // between the cap and long.MaxValue covers it.
                GamePref.sInstance.ZuanShiMoney = (long.Parse(GamePref.sInstance.ZuanShiMoney) + 70 * 15).ToString(); if (long.Parse(GamePref.sInstance.ZuanShiMoney) >= 999999999999999999)
                {
                    GamePref.sInstance.ZuanShiMoney = "999999999999999999";
                }

            }

        }
        // Refresh runs before money金币(), so the row already shows the new counter when xm is
        // called.
        Refresh();
        xm.money金币();
    }
}
