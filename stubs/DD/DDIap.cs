// Stand-in for the in-app billing service: every purchase comes back unpaid unless a test sets mTestPays.
using UnityEngine;

namespace DD
{
    public interface IDDIAPCallback
    {
        /// <summary>
        /// The answer to a purchase: errInfo is null or empty when it was paid.
        /// </summary>
        delegate void OnBuy(string aItemID, string errInfo);
    }

    public class DDIap
    {
        static DDIap sIap;

        public static DDIap sInstance
        {
            get { return sIap ?? (sIap = new DDIap()); }
        }

        public int pGlobalAppNum;

        /// <summary>
        /// Set by a test to make purchases paid.
        /// </summary>
        public bool mTestPays;

        public void Init()
        {
            Debug.Log("[DDIap] init");
        }

        public void RegComsumable可消耗(string aItemID)
        {
            Debug.Log("[DDIap] consumable " + aItemID);
        }

        public void Buy(string aItemID, IDDIAPCallback.OnBuy aCallback)
        {
            Debug.Log("[DDIap] buy " + aItemID + (mTestPays ? ": paid" : ": not paid"));
            aCallback(aItemID, mTestPays ? null : "purchase not paid (billing stand-in)");
        }

        public void OpenPrivacyPolity()
        {
            Debug.Log("[DDIap] would open the privacy policy");
        }

        public void OpenTermsOfUse()
        {
            Debug.Log("[DDIap] would open the terms of use");
        }

        public string GetRuleText()
        {
            Debug.Log("[DDIap] would show the subscription rules");
            return "";
        }
    }
}
