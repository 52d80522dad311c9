/*
 * Initializes Unity Ads and shows an ad on request, falling back to the ADSManager interstitial
 * calls when no Unity ad is ready. Both steps are skipped when the AdsCheck preference is 1.
 */
using UnityEngine;
using UnityEngine.Advertisements;


public class UnityAddFree : MonoBehaviour
{
    public static UnityAddFree instance = null;
    private string UnityAdsID = "YOUR_UNITY_ADS_GAME_ID";
    public ADSManager AdsManager;


    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.GetInt("AdsCheck") == 1)
        {
            return;
        }
        Advertisement.Initialize(UnityAdsID, false);


    }
    /// <summary>
    /// Fenrodor is only a public alias for ShowUnityAds.
    /// </summary>
    public void Fenrodor()
    {
        ShowUnityAds();
    }
    public void ShowUnityAds()
    {
        if (PlayerPrefs.GetInt("AdsCheck") == 1)
        {
            return;
        }
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
            Debug.LogError("Unity  Acildi");
        }
        else 
        {
            Debug.Log("Rewarded Video not available");
            
            AdsManager.ShowInterstitial();
            AdsManager.RequestInterstitial();
        }

    }
}
