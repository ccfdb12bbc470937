// Stand-in for the ad service (banner and rewarded ads): nothing is shown, the rewarded ad reports watched.
using System;
using UnityEngine;

namespace DD
{
    public class DDAd
    {
        static DDAd sAd;
        static bool sNoAd;

        public static DDAd sInstance
        {
            get { return sAd ?? (sAd = new DDAd()); }
        }

        /// <summary>
        /// Set by a test to make the rewarded ad report not watched.
        /// </summary>
        public bool mTestRewardFails;

        public void RewardAdShow(Action<bool> aCallback)
        {
            Debug.Log("[DDAd] rewarded ad " + (mTestRewardFails ? "failed" : "watched"));
            aCallback(!mTestRewardFails);
        }

        public void BannerAdShow(bool aShow)
        {
            Debug.Log("[DDAd] banner " + (aShow ? "shown" : "hidden"));
        }

        public void BannerAdDestroy()
        {
            Debug.Log("[DDAd] banner removed");
        }

        public void SetBuyNoADSuccess(bool aBought)
        {
            sNoAd = aBought;
        }

        public static bool IsNoAd()
        {
            return sNoAd;
        }
    }
}
