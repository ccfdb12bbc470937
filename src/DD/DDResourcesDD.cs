/*
 * Passes loads straight to Unity's Resources.Load for assets under a Resources folder; a missing
 * path gives null.
 */
using UnityEngine;

namespace DD
{
    public static class DDResourcesDD
    {
        public static Object Load(string aPath)
        {
            return Resources.Load(aPath);
        }

        public static T Load<T>(string aPath) where T : Object
        {
            return Resources.Load<T>(aPath);
        }
    }
}
