/*
 * Forwards pointer-up and click events received by this object to the GameObject in target, but
 * only when target is also under the pointer, so a covering UI element does not swallow them. Both
 * handlers call PassEvent, which raycasts again at the event position and invokes the handler on
 * target only when count is zero.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class EventPermeate : MonoBehaviour, IPointerClickHandler, IPointerUpHandler
{
    [HideInInspector]
    public GameObject target;//事件穿透的目标
    public void OnPointerUp(PointerEventData eventData)
    {
        PassEvent(eventData, ExecuteEvents.pointerUpHandler);//向下传递 
    }
    internal int count;
    /// <summary>
    /// 事件穿透
    /// </summary>
    /// <param name="eventData"></param>
    public void OnPointerClick(PointerEventData eventData)
    {
        // Target receives the submit handler before the click handler for the same click.
        PassEvent(eventData, ExecuteEvents.submitHandler);
        PassEvent(eventData, ExecuteEvents.pointerClickHandler);//向下传递 
    }
    public void PassEvent<T>(PointerEventData data, ExecuteEvents.EventFunction<T> function)
    where T : IEventSystemHandler
    {
        List<RaycastResult> results = new List<RaycastResult>();
        EventSystem.current.RaycastAll(data, results);
        GameObject current = data.pointerCurrentRaycast.gameObject;
        for (int i = 0; i < results.Count; i++)
        {
            if (target == results[i].gameObject)
            {
                if (results[i].gameObject.activeInHierarchy)
                {
                    if (count == 0)
                    {
                        ExecuteEvents.Execute(results[i].gameObject, data, function);
                    }
                    break;
                }
            }
        }
    }
}
