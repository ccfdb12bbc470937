// Stand-in for Unity's engine: the UI components (UnityEngine.UI), state only, nothing is drawn.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = Color.white;
        public bool raycastTarget = true;
    }

    public class MaskableGraphic : Graphic { }

    public class Text : MaskableGraphic
    {
        public string text = "";
    }

    public class Image : MaskableGraphic
    {
        float fill = 1f;
        public Sprite sprite;
        public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
    }

    public class Selectable : MonoBehaviour
    {
        public bool interactable = true;

        // Interactable, and no CanvasGroup above it turns interaction off.
        public bool IsInteractable()
        {
            // This walks every ancestor up to the root. Unity's Selectable stops at the first
            // CanvasGroup that has ignoreParentGroups set, so groups above that one are not
            // consulted there.
            for (Transform t = transform; t != null; t = t.parent)
            {
                CanvasGroup g = t.GetComponent<CanvasGroup>();
                if (g != null && g.enabled && !g.interactable) return false;
            }
            return interactable;
        }
    }

    public class Button : Selectable, IPointerClickHandler, ISubmitHandler
    {
        [System.Serializable]
        public class ButtonClickedEvent : UnityEvent { }

        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        void Press() { if (isActiveAndEnabled && IsInteractable()) onClick.Invoke(); }
        public void OnPointerClick(PointerEventData eventData) => Press();
        public void OnSubmit(BaseEventData eventData) => Press();
    }

    public class Slider : Selectable
    {
        float val;
        public float minValue, maxValue = 1f;
        public float value { get { return val; } set { val = Mathf.Clamp(value, minValue, maxValue); } }
    }

    public class ScrollRect : MonoBehaviour { }
}
