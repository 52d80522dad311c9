/*
 * Alternates interstitial ads between two providers, keeping whose turn it is in the PlayerPrefs
 * key "AdsRann" so the turn carries across scenes and sessions. Start seeds that key from
 * "AdsPurchase". AdsRan returns early when "AdsCheck" is 1 or isChallanceMod is set. Outside the
 * Garage scene it releases the four mobile driving buttons before showing an ad.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ADSRandom : MonoBehaviour
{
    public static ADSRandom instance;
    public UnityAddFree Unityaddfree;
    public ADSManager AdsManager;

    public int AdsStop = 1;
    public bool isChallanceMod;

    public int deneme;


    void Awake()
    {
        instance = this;
    }


    // Start is called before the first frame update
    void Start()
    {
        deneme = PlayerPrefs.GetInt("AdsCheck");
        if (PlayerPrefs.GetInt("AdsPurchase") == 2)
        {
            // Value 5 matches neither branch in AdsRan, so no ad is shown while the key stays 5.
            // Otherwise the cycle starts at 2, which is the Unity ad.
            PlayerPrefs.SetInt("AdsRann", 5);
        }
        else
        {
            PlayerPrefs.SetInt("AdsRann", 2);
        }
    }

    public void AdsRan()
    {
        if (PlayerPrefs.GetInt("AdsCheck") == 1) { return; }

        if(isChallanceMod) { return; }

      
        deneme = PlayerPrefs.GetInt("AdsRann");
        // Setting pressing to false on each control keeps gas, handbrake or steering from staying
        // held through the ad.
        if (SceneManager.GetActiveScene().name != "Garage")
        {
            MobileButtons.instance.gasButton.GetComponent<UIController>().pressing = false;
            MobileButtons.instance.handbrakeButton.GetComponent<UIController>().pressing = false;

            MobileButtons.instance.leftButton.GetComponent<UIController>().pressing = false;
            MobileButtons.instance.rightButton.GetComponent<UIController>().pressing = false;
        }
            

            // Value 1 shows the loaded interstitial, requests the next one, then passes the turn
            // to 2. Value 2 passes it back to 1.
            if (PlayerPrefs.GetInt("AdsRann") == 1)
            {
                AdsManager.ShowInterstitial();
                AdsManager.RequestInterstitial();
                PlayerPrefs.SetInt("AdsRann", 2);
                Debug.Log("Google reklam");

            }

         
            else if (PlayerPrefs.GetInt("AdsRann") == 2)
            {
                Unityaddfree.ShowUnityAds();
                PlayerPrefs.SetInt("AdsRann", 1);
                Debug.Log("UnityReklam");
            }
        
    }
}
