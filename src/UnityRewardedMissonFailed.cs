/*
 * Offers a rewarded video. Only when it is watched to the end does it call Chaptter.VideoAds, load
 * the Garage scene, show the loading menu and save PedestrianSystem stats. Skipped, failed or
 * unavailable videos just log.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class UnityRewardedMissonFailed : MonoBehaviour
{
    public static UnityRewardedMissonFailed Instance = null;
    private string UnityAdsID = "YOUR_UNITY_ADS_GAME_ID";

    

    
    void Start()
    {
        if (Advertisement.isSupported)
        {
            Advertisement.Initialize(UnityAdsID, false);
        }
    }

    public void ShowAd()
    {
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
            Chaptter.instance.VideoAds();
            // LoadScene takes effect at the end of the frame, so the calls below still reach the
            // current scene's GameManager and PedestrianSystem instances.
            SceneManager.LoadScene("Garage");
            GameManager.instance.LoadingMenu.SetActive(true);
            PedestrianSystem.instance.statsSave();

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
