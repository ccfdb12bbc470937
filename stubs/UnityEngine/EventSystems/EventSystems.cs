// Stand-in for Unity's engine: the event system (UnityEngine.EventSystems): selection, pointer events and handlers.
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface ISubmitHandler : IEventSystemHandler { void OnSubmit(BaseEventData eventData); }

    public class BaseEventData
    {
        /// <summary>
        /// Ignores the event system, unlike Unity, whose event data keep it for currentInputModule
        /// and selectedObject.
        /// </summary>
        public BaseEventData(EventSystem eventSystem) { }
    }

    public class PointerEventData : BaseEventData
    {
        public Vector2 position;
        public RaycastResult pointerCurrentRaycast;
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
    }

    public struct RaycastResult
    {
        public GameObject gameObject;
    }

    public class EventSystem : MonoBehaviour
    {
        static EventSystem cur;
        GameObject selected;

        // The one set by the host, else the first active EventSystem.
        public static EventSystem current
        {
            get { if (!cur) cur = FindObjectOfType<EventSystem>(); return cur; }
            set { cur = value; }
        }

        public GameObject currentSelectedGameObject => selected;
        /// <summary>
        /// Only records the object, unlike Unity, which also sends deselect and select events to
        /// the old and new selection.
        /// </summary>
        public void SetSelectedGameObject(GameObject selected) { this.selected = selected; }

        // Every active, enabled raycast-target Graphic of the active scene whose rect holds the position,
        // topmost (last drawn) first. UI world positions are screen pixels (screen-space overlay).
        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
        {
            var hits = new List<RaycastResult>();
            foreach (GameObject root in SceneManager.GetActiveScene().GetRootGameObjects())
                foreach (Graphic g in root.GetComponentsInChildren<Graphic>())
                    if (g.enabled && g.raycastTarget && Blocks(g.transform) && Holds(g.transform as RectTransform, eventData.position))
                        hits.Add(new RaycastResult { gameObject = g.gameObject });
            hits.Reverse();
            raycastResults.AddRange(hits);
        }

        static bool Blocks(Transform t)
        {
            for (; t != null; t = t.parent)
            {
                CanvasGroup g = t.GetComponent<CanvasGroup>();
                if (g != null && g.enabled && !g.blocksRaycasts) return false;
            }
            return true;
        }

        /// <summary>
        /// Ignores rotation, unlike Unity's rectangle test, which maps the point into the rect's
        /// rotated space.
        /// </summary>
        static bool Holds(RectTransform r, Vector2 p)
        {
            if (r == null) return false;
            Vector3 c = r.position, s = r.lossyScale;
            float w = r.sizeDelta.x * s.x, h = r.sizeDelta.y * s.y, x = c.x - r.pivot.x * w, y = c.y - r.pivot.y * h;
            return p.x >= x && p.x <= x + w && p.y >= y && p.y <= y + h;
        }
    }

    public static class ExecuteEvents
    {
        public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);

        public static EventFunction<IPointerClickHandler> pointerClickHandler => (h, d) => h.OnPointerClick((PointerEventData)d);
        public static EventFunction<IPointerDownHandler> pointerDownHandler => (h, d) => h.OnPointerDown((PointerEventData)d);
        public static EventFunction<IPointerUpHandler> pointerUpHandler => (h, d) => h.OnPointerUp((PointerEventData)d);
        public static EventFunction<ISubmitHandler> submitHandler => (h, d) => h.OnSubmit(d);

        // Calls the handler on each active and enabled component of the target that implements it.
        public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor) where T : IEventSystemHandler
        {
            if (target == null) return false;
            bool any = false;
            foreach (T h in target.GetComponents<T>())
            {
                if (h is Behaviour b && !b.isActiveAndEnabled) continue;
                any = true;
                try { functor(h, eventData); }
                catch (System.Exception e) { Debug.LogException(e); }
            }
            return any;
        }
    }
}
