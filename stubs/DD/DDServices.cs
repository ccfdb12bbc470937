// Stand-in for the store review, more-apps, Facebook, Twitter, share and vibrator services: each logs what it would do.
using UnityEngine;

namespace DD
{
    public static class DDReview
    {
        public static void Review评论评星()
        {
            Debug.Log("[DDReview] would open the store review page");
        }
    }

    public static class DDMoreApps
    {
        public static void Open()
        {
            Debug.Log("[DDMoreApps] would open the publisher's app list");
        }
    }

    public static class DDFacebook
    {
        public static void OpenFacebookPage()
        {
            Debug.Log("[DDFacebook] would open the Facebook page");
        }
    }

    public static class DDTwiter
    {
        public static void OpenTwitterPage()
        {
            Debug.Log("[DDTwiter] would open the Twitter page");
        }
    }

    public static class DDShare
    {
        public static void DoShareNative()
        {
            Debug.Log("[DDShare] would open the system share sheet");
        }
    }

    public static class DDVibrator
    {
        public static void Vibrate毫秒(int aMilliseconds)
        {
            Debug.Log("[DDVibrator] vibrate " + aMilliseconds + " ms");
        }
    }
}
