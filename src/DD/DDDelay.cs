using System;
using System.Collections.Generic;
using UnityEngine;

namespace DD
{
    /// <summary>
    /// Delayed calls run on the engine's frames by a hidden updater object that lives across scenes.
    /// A call under a key replaces the pending call of that key.
    /// </summary>
    public static class DDDelay
    {
        class Call
        {
            public string mKey;
            public float mLeft;
            public Action mAction;
            public MonoBehaviour mOwner;
            public bool mHasOwner;
        }

        class Updater : MonoBehaviour
        {
            public List<Call> mCalls = new List<Call>();

            void Update()
            {
                foreach (Call c in mCalls.ToArray())
                {
                    c.mLeft -= Time.unscaledDeltaTime;
                    if (c.mLeft > 0 || !mCalls.Contains(c))
                    {
                        continue;
                    }
                    mCalls.Remove(c);
                    if (!c.mHasOwner || c.mOwner)
                    {
                        c.mAction();
                    }
                }
            }
        }

        static Updater sUpdater;

        // The updater, made on first use and made again when it is gone (Unity null), with no calls.
        static Updater Get()
        {
            if (!sUpdater)
            {
                GameObject go = new GameObject("DDDelay");
                UnityEngine.Object.DontDestroyOnLoad(go);
                sUpdater = go.AddComponent<Updater>();
            }
            return sUpdater;
        }

        public static bool DelayContains(string aKey)
        {
            return sUpdater && sUpdater.mCalls.Exists(c => c.mKey == aKey);
        }

        public static void DelayCall(string aKey, float aSeconds, Action aAction)
        {
            Add(new Call { mKey = aKey, mLeft = aSeconds, mAction = aAction });
        }

        /// <summary>
        /// Calls aAction after aSeconds unless aOwner has been destroyed by then.
        /// </summary>
        public static void DelayCall(this MonoBehaviour aOwner, float aSeconds, Action aAction)
        {
            Add(new Call { mLeft = aSeconds, mAction = aAction, mOwner = aOwner, mHasOwner = true });
        }

        static void Add(Call aCall)
        {
            List<Call> calls = Get().mCalls;
            if (aCall.mKey != null)
            {
                calls.RemoveAll(c => c.mKey == aCall.mKey);
            }
            calls.Add(aCall);
        }
    }
}
