// Stand-in for Unity's engine: Canvas, CanvasGroup and RectTransformUtility.
namespace UnityEngine
{
    public class Canvas : Behaviour
    {
        // Null for a screen-space overlay canvas, the only kind the stand-in has.
        public Camera worldCamera;
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha = 1f;
        public bool interactable = true, blocksRaycasts = true;
    }

    public static class RectTransformUtility
    {
        // Screen-space overlay: world positions of UI objects are screen pixels, so the local point is the
        // screen point taken into the rect's own space.
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = rect.InverseTransformPoint(screenPoint);
            return true;
        }
    }
}
