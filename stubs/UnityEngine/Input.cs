// Stand-in for Unity's engine: Input, holding what the host sets (the setters are the stand-in's own).
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
        public int tapCount { get; set; }
    }

    /// <summary>
    /// Only a subset of Unity's key codes is declared, with the numbers Unity gives them, so Mouse0
    /// + button reaches Mouse1 and Mouse2.
    /// </summary>
    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow,
        LeftShift = 304, LeftControl = 306,
        Mouse0 = 323, Mouse1, Mouse2
    }

    public static class Input
    {
        static readonly HashSet<int> held = new HashSet<int>(), cur = new HashSet<int>(), down = new HashSet<int>(), up = new HashSet<int>();
        static Touch[] touchArr = new Touch[0];

        public static Vector3 mousePosition { get; set; }
        public static bool GetMouseButton(int button) => cur.Contains((int)KeyCode.Mouse0 + button);
        public static bool GetMouseButtonDown(int button) => down.Contains((int)KeyCode.Mouse0 + button);
        public static bool GetMouseButtonUp(int button) => up.Contains((int)KeyCode.Mouse0 + button);
        public static bool GetKey(KeyCode key) => cur.Contains((int)key);
        public static bool GetKeyDown(KeyCode key) => down.Contains((int)key);
        public static bool GetKeyUp(KeyCode key) => up.Contains((int)key);
        public static bool anyKey => cur.Count > 0;
        public static bool anyKeyDown => down.Count > 0;
        public static int touchCount => touchArr.Length;
        public static Touch GetTouch(int index) => touchArr[index];
        public static Touch[] touches => (Touch[])touchArr.Clone();

        // The stand-in's own: the host sets what is held; Down/Up show on the next frame that sees the change.
        public static void SetMouseButton(int button, bool isHeld) => SetKey(KeyCode.Mouse0 + button, isHeld);
        public static void SetKey(KeyCode key, bool isHeld) { if (isHeld) held.Add((int)key); else held.Remove((int)key); }
        public static void SetTouches(params Touch[] touches) { touchArr = touches ?? new Touch[0]; }

        internal static void NewFrame()
        {
            down.Clear(); up.Clear();
            foreach (int k in held) if (!cur.Contains(k)) down.Add(k);
            foreach (int k in cur) if (!held.Contains(k)) up.Add(k);
            cur.Clear(); cur.UnionWith(held);
        }

        internal static void Clear()
        {
            held.Clear(); cur.Clear(); down.Clear(); up.Clear();
            touchArr = new Touch[0];
            mousePosition = Vector3.zero;
        }
    }
}
