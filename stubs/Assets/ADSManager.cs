// Stand-in for the interstitial ad manager asset: no ad network, it counts what it was asked.
using UnityEngine;

public class ADSManager : MonoBehaviour
{
    public int InterstitialsShown;
    public int InterstitialsRequested;

    public void ShowInterstitial()
    {
        InterstitialsShown++;
        Debug.Log("Interstitial shown");
    }

    public void RequestInterstitial()
    {
        InterstitialsRequested++;
    }
}
