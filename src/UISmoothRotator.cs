using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Camera drag area. CamRot is true while it is pressed, and FingerID is the id of that touch.
/// </summary>
public class UISmoothRotator : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public static bool CamRot;
    public static int FingerID;

    public void OnPointerDown(PointerEventData eventData)
    {
        FingerID = eventData.pointerId;
        CamRot = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        CamRot = false;
    }
}
