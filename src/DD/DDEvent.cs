using System;

namespace DD
{
    /// <summary>
    /// Game-wide events: SendEvent passes the event and its value to every listener of sListeners.
    /// </summary>
    public static class DDEvent
    {
        public static event Action<Enum, object> sListeners;

        public static void SendEvent(Enum aType, object aValue)
        {
            if (sListeners != null)
            {
                sListeners(aType, aValue);
            }
        }
    }
}
