using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// On-screen control button. pressing is true from pointer down to pointer up, and input follows
/// it each frame: 1 while pressed, 0 when released.
/// </summary>
public class UIController : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public bool pressing;
    public float input;

    public void OnPointerDown(PointerEventData eventData)
    {
        pressing = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        pressing = false;
    }

    void Update()
    {
        input = pressing ? 1f : 0f;
    }
}
