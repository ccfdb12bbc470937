using DD;
using UnityEngine;
using UnityEngine.UI;

public static partial class GameScenes
{
    /// <summary>The car shop: a page view "Canvas/Scroll View" whose content holds ButtonController_CarShop
    /// and the pages Page0 (Random and Player_0..7) and Page1 (Player_8..12). Each page has per car a
    /// button BaiKuang/NAME (a frame and the model NAME), a price zuan/NAME/num with its icon, a lock
    /// yello/NAME, a mark ok/NAME and a red frame red/NAME (hidden).</summary>
    static void BuildPlayerShop()
    {
        HostTools.Basics();
        const string view = "Canvas/Scroll View", content = view + "/Viewport/Content";
        DDPageView pv = HostTools.Make<DDPageView>(view);
        HostTools.Make<SettingScreen>(view);
        ButtonController_CarShop shop = HostTools.Make<ButtonController_CarShop>(content);
        int[] prices = { 0, 600, 800, 1000, 1200, 1500, 2000, 2500, 4000, 6666, 6666, 6666, 6666 };
        shop.cars = new GameObject[prices.Length];
        shop.models = new GameObject[prices.Length];
        for (int i = 0; i < prices.Length; i++)
        {
            string page = content + "/Page" + (i <= 7 ? 0 : 1) + "/", name = "Player_" + i;
            shop.cars[i] = HostTools.Button(page + "BaiKuang/" + name, shop.OnButtonClick鼠标按下).gameObject;
            HostTools.Make(page + "BaiKuang/" + name + "/frame");
            shop.models[i] = HostTools.Make(page + "BaiKuang/" + name + "/" + name, typeof(MeshRenderer));
            HostTools.Text(page + "zuan/" + name + "/num", prices[i].ToString());
            HostTools.Make<Image>(page + "zuan/" + name + "/zuan");
            HostTools.Make<Image>(page + "yello/" + name);
            HostTools.Make<Image>(page + "ok/" + name);
            HostTools.Inactive(HostTools.Make(page + "red/" + name, typeof(Image)));
        }
        HostTools.Button(content + "/Page0/Random", shop.OnButtonClick鼠标按下);
        HostTools.Make<Image>(content + "/Page0/ok/Random");
        HostTools.Inactive(HostTools.Make(content + "/Page0/red/Random", typeof(Image)));
        HostTools.Text(view + "/UI/zuan/ZuanShiNum");
        shop.shopAnd = HostTools.Make(view + "/UI/Shop_And");
        shop.shopIos = HostTools.Make(view + "/UI/Shop_Ios");
        HostTools.Button(view + "/UI/Back", shop.LoadScene);
        HostTools.Button(view + "/UI/Choose", shop.Ramdom_Choose随机选择);
        // The swipe between the pages, as two buttons.
        HostTools.Button(view + "/UI/Left", () => Page(pv, -1));
        HostTools.Button(view + "/UI/Right", () => Page(pv, 1));
        shop.panel = HostTools.Inactive(HostTools.Make("Canvas/panel", typeof(Image)));
        shop.particle = HostTools.Inactive(HostTools.Make("Canvas/particle", typeof(ParticleSystem)));
        shop.notEnoughPanel_CN = HostTools.Make("Canvas/NotEnough_CN", typeof(CanvasGroup));
        shop.notEnoughPanel_EN = HostTools.Make("Canvas/NotEnough_EN", typeof(CanvasGroup));
        shop.notEnoughPanel_CN.GetComponent<CanvasGroup>().alpha = 0;
        shop.notEnoughPanel_EN.GetComponent<CanvasGroup>().alpha = 0;
    }

    static void Page(DDPageView pv, int step)
    {
        pv.mPageIndex第几页0起 = Mathf.Clamp(pv.mPageIndex第几页0起 + step, 0, pv.mPageCount页数 - 1);
        pv.UpdatePageViewLayout修改了属性后更新外观();
    }
}
