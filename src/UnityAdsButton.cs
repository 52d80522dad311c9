/*
 * Initializes Unity Ads where supported and plays the rewardedVideo placement on request. A
 * finished video adds 500 cash through ZPlayerPrefs, while a skipped or failed one only logs.
 * AllPref separately wipes every PlayerPrefs key.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class UnityAdsButton : MonoBehaviour
{
    private string UnityAdsID = "YOUR_UNITY_ADS_GAME_ID";

    public void AllPref()
    {
        // Removes every PlayerPrefs key, including flags such as AdsEnter, AdsCheck and
        // FirstEnter3 that are read elsewhere.
        PlayerPrefs.DeleteAll();
    }

    void Start()
    {
        if (Advertisement.isSupported)
        {
            Advertisement.Initialize(UnityAdsID, false);
        }
    }

    public void ShowAd()
    {
        // When the placement is not ready, nothing plays and no reward is given.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            ShowOptions options = new ShowOptions();
            options.resultCallback = HandleShowResult;
            Advertisement.Show("rewardedVideo", options);

        }
        else
        {
            Debug.Log("Rewarded Video not available");

        }
    }

    void HandleShowResult(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            ZPlayerPrefs.SetInt("Cash", ZPlayerPrefs.GetInt("Cash") + 500);
            MainMenuManager.instance.RefreshCash();

            Debug.Log("Video completed - Offer a reward to the player");
        }
        else if (result == ShowResult.Skipped)
        {
            Debug.LogWarning("Video was skipped - Do NOT reward the player");


        }
        else if (result == ShowResult.Failed)
        {
            Debug.LogError("Video failed to show");
        }
    }
    
 

}
