/*
 * Applies global game settings once at startup: Unity runs Init through
 * RuntimeInitializeOnLoadMethod, and a static flag makes any repeat call return early. Init sets
 * the language mode, publisher type, a consumable item and app number, the store URL, and ad and
 * analytics keys on DDGlobalData, then reads DDAd.sInstance last.
 */
using System;
using DD;
using NLayout;
using UICore;
using UnityEngine;
using Object = UnityEngine.Object;

public class GameGlobalInit
{
    /// <summary>
    /// Set once Init has begun its setup, so later calls return without reapplying anything.
    /// </summary>
    private static bool sIsInited = false;

    [RuntimeInitializeOnLoadMethod]
    public static void Init()
    {
        if (sIsInited)
        {
            return;
        }

        DDLang.SetLangType(DDLang.LangType.auto);
        // The flag is set only after SetLangType returns, so if that call throws, a later Init
        // call runs the whole setup again.
        sIsInited = true;

        DDGlobalData.PUBLISHER_TYPE = DDGlobalData.enumPUBLISHER_TYPE.GT7;

        DDIap.sInstance.RegComsumable可消耗("item01");
        DDIap.sInstance.pGlobalAppNum = 1015;

        DDGlobalData.APPSTORE_URL = "https://itunes.apple.com/us/app/your-app/idYOUR_APP_ID?l=zh&ls=1&mt=8";

        DDGlobalData.ANDROID_ADMOB_APPID = "YOUR_ANDROID_ADMOB_APPID";
        DDGlobalData.ANDROID_ADMOB_BANNER = "YOUR_ANDROID_ADMOB_BANNER";
        DDGlobalData.ANDROID_ADMOB_PAGE = "YOUR_ANDROID_ADMOB_PAGE";
        DDGlobalData.ANDROID_ADMOB_REWARD_VIDEO = "YOUR_ANDROID_ADMOB_REWARD_VIDEO";

        DDGlobalData.IOS_ADMOB_APPID = "YOUR_IOS_ADMOB_APPID";
        DDGlobalData.IOS_ADMOB_BANNER = "YOUR_IOS_ADMOB_BANNER";
        DDGlobalData.IOS_ADMOB_PAGE = "YOUR_IOS_ADMOB_PAGE";
        DDGlobalData.IOS_ADMOB_REWARD_VIDEO = "YOUR_IOS_ADMOB_REWARD_VIDEO";

        DDGlobalData.ANDROID_FACEBOOK_BANNER_KEY = "YOUR_FACEBOOK_BANNER_KEY";
        DDGlobalData.ANDROID_FACEBOOK_PAGE_KEY = "YOUR_FACEBOOK_PAGE_KEY";
        DDGlobalData.IOS_FACEBOOK_BANNER_KEY = "YOUR_FACEBOOK_BANNER_KEY";
        DDGlobalData.IOS_FACEBOOK_PAGE_KEY = "YOUR_FACEBOOK_PAGE_KEY";

        DDGlobalData.XQ_BAIDU_MTJ_ID = "YOUR_BAIDU_MTJ_ID";
        DDGlobalData.XQ_BAIDU_MTJ_CHANNEL = string.Empty;

        // Reads the DDAd singleton into a discard only to touch it, and does so after every ad key
        // above has been assigned.
        DDAd _ = DDAd.sInstance;
    }
}
