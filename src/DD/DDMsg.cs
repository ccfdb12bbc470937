namespace DD
{
    public static class DDMsg
    {
        /// <summary>
        /// Shows a message to the player; here it goes to the log.
        /// </summary>
        public static void msgBox(string aMsg)
        {
            UnityEngine.Debug.Log("[msgBox] " + aMsg);
        }
    }
}
