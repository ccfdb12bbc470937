using System.Diagnostics;

namespace DD
{
    public static class DDLog
    {
        public static void Log(string aMsg)
        {
            UnityEngine.Debug.Log(aMsg);
        }

        public static void Log1(string aMsg)
        {
            UnityEngine.Debug.Log(aMsg);
        }

        public static void LogError(string aMsg)
        {
            UnityEngine.Debug.LogError(aMsg);
        }

        /// <summary>
        /// Logs the name of the calling method, with aMsg after it when given.
        /// </summary>
        public static void LogMethod(string aMsg)
        {
            var m = new StackFrame(1).GetMethod();
            UnityEngine.Debug.Log(m.DeclaringType.Name + "." + m.Name + (aMsg == null ? "" : " " + aMsg));
        }
    }
}
