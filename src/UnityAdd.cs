/*
 * Plays a rewarded video that adds 3000 cash when watched to the end, and hides the UnityAdsAd
 * object for good once three videos have finished. The static AdsEnter counter drives this: Update
 * turns a count of exactly 3 into the saved AdsEnter preference value 2. Start and Update both
 * hide the object whenever that preference is 2.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class UnityAdd : MonoBehaviour
{
    public GameObject UnityAdsAd;
    /// <summary>
    /// Static, so it is shared by all instances and kept across scene loads. It resets when the app
    /// restarts; only the saved preference persists.
    /// </summary>
    public static int AdsEnter;
    private int amountToAdd;

    // Update is called once per frame
    void Update()
    {
        if (AdsEnter == 3)
        {

            PlayerPrefs.SetInt("AdsEnter", 2);
        }
        if (PlayerPrefs.GetInt("AdsEnter") == 2)
        {
            UnityAdsAd.SetActive(false);
        }
    }
    public void Start()
    {
        if (PlayerPrefs.GetInt("AdsEnter") == 2)
        {
            UnityAdsAd.SetActive(false);
        }
    }
    public static int loadad = 1;
    public void ShowRewardedAd()
    {


        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }

    }
    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                Debug.Log("IlsyirAds");
                ZPlayerPrefs.SetInt("Cash", ZPlayerPrefs.GetInt("Cash") + 3000);
                MainMenuManager.instance.RefreshCash();
                AdsEnter = AdsEnter + 1;

                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }
}
