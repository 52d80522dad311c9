/*
 * Button handler that forwards an ad click to the Panels reference's FreeCashPanelEnable.
 */
using UnityEngine;

public class FreeCashBottomAds : MonoBehaviour
{
    public Panels PanelKod;
    public void ClickAds()
    {
        PanelKod.FreeCashPanelEnable();
    }
   
}
