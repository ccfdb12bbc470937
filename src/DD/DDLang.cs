using UnityEngine;

namespace DD
{
    /// <summary>
    /// The language the game shows: follows the system language (auto) or a fixed choice.
    /// </summary>
    public static class DDLang
    {
        public enum LangType { auto, cn, en }

        static LangType sLangType = LangType.auto;

        public static void SetLangType(LangType aType)
        {
            sLangType = aType;
        }

        /// <summary>
        /// True for Chinese, simplified or traditional.
        /// </summary>
        public static bool IsCN_OR_TW()
        {
            if (sLangType != LangType.auto)
            {
                return sLangType == LangType.cn;
            }
            SystemLanguage l = Application.systemLanguage;
            return l == SystemLanguage.Chinese || l == SystemLanguage.ChineseSimplified || l == SystemLanguage.ChineseTraditional;
        }
    }
}
