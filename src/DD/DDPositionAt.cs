using UnityEngine;

namespace DD
{
    /// <summary>
    /// Screen size for laying out UI. aUI asks for canvas units, which are pixels here (no canvas scaling).
    /// </summary>
    public static class DDPositionAt
    {
        public static float getScreenW_屏幕宽(bool aUI)
        {
            return Screen.width;
        }

        public static float getScreenH_屏幕高(bool aUI)
        {
            return Screen.height;
        }
    }
}
