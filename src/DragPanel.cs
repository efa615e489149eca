using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Drags a picture of the receive page: pressing it starts the drag, and each drag moves its panel.
/// </summary>
public class DragPanel : MonoBehaviour, IPointerDownHandler, IDragHandler
{
    // True while the picture follows the finger; ColliderEvent sets it false on a target.
    public bool isDrog;

    public void OnPointerDown(PointerEventData eventData)
    {
        isDrog = true;
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (isDrog)
        {
            transform.parent.localPosition += new Vector3(eventData.delta.x, eventData.delta.y, 0);
        }
    }
}
