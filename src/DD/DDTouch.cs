using System;
using System.Collections.Generic;
using UnityEngine;

namespace DD
{
    /// <summary>
    /// One touch event: where (screen pixels) and which phase.
    /// </summary>
    public class DDTouch
    {
        public Vector2 Position;
        public TouchPhase Phase;
    }

    /// <summary>
    /// Reads the first touch each frame, or the left mouse button when there is no touch, and
    /// passes it to the callbacks in the order they were added until one returns true (consumed).
    /// </summary>
    public class DDTouchSingle : MonoBehaviour
    {
        List<Func<DDTouch, bool>> mCallbacks = new List<Func<DDTouch, bool>>();
        Vector2 mLastMouse;

        public void AddCallback(Func<DDTouch, bool> aCallback)
        {
            mCallbacks.Add(aCallback);
        }

        void Update()
        {
            DDTouch touch = new DDTouch();
            if (Input.touchCount > 0)
            {
                Touch t = Input.GetTouch(0);
                touch.Position = t.position;
                touch.Phase = t.phase;
            }
            else
            {
                touch.Position = Input.mousePosition;
                if (Input.GetMouseButtonDown(0))
                {
                    touch.Phase = TouchPhase.Began;
                }
                else if (Input.GetMouseButtonUp(0))
                {
                    touch.Phase = TouchPhase.Ended;
                }
                else if (Input.GetMouseButton(0))
                {
                    touch.Phase = touch.Position == mLastMouse ? TouchPhase.Stationary : TouchPhase.Moved;
                }
                else
                {
                    return;
                }
                mLastMouse = touch.Position;
            }
            foreach (Func<DDTouch, bool> callback in mCallbacks.ToArray())
            {
                if (callback(touch))
                {
                    return;
                }
            }
        }
    }
}
