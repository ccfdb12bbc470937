namespace DD
{
    /// <summary>
    /// The publisher and the keys of the services, set once at start by GameGlobalInit.
    /// </summary>
    public static class DDGlobalData
    {
        public enum enumPUBLISHER_TYPE { GT7 }

        public static enumPUBLISHER_TYPE PUBLISHER_TYPE;
        public static string APPSTORE_URL;
        public static string ANDROID_ADMOB_APPID, ANDROID_ADMOB_BANNER, ANDROID_ADMOB_PAGE, ANDROID_ADMOB_REWARD_VIDEO;
        public static string IOS_ADMOB_APPID, IOS_ADMOB_BANNER, IOS_ADMOB_PAGE, IOS_ADMOB_REWARD_VIDEO;
        public static string ANDROID_FACEBOOK_BANNER_KEY, ANDROID_FACEBOOK_PAGE_KEY, IOS_FACEBOOK_BANNER_KEY, IOS_FACEBOOK_PAGE_KEY;
        public static string XQ_BAIDU_MTJ_ID, XQ_BAIDU_MTJ_CHANNEL;
    }
}
