/*
 * Runs the challenge garage menu buttons, where each event string opens or closes a panel or
 * starts a challenge tier. A paid tier first checks cash and deducts the price from ZPlayerPrefs
 * "Cash". Each started tier writes a format index to "ChallnceFormat", sets "ChalSelect" to 1,
 * calls DrStart.ChallRanAvatarat and calls Scene seven seconds later. Scene starts a coroutine
 * that cross-fades the Main canvas into the Loading canvas and then loads "PlayScenesMission"
 * asynchronously while filling Loading_Value.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class ChallanceGarage : MonoBehaviour
{
    public GameObject ChallancePanel;
    public GameObject ChallanceSelect;
    public GameObject ChallanceLoading;
    public GameObject PulYoxdu;
    public DrivingStart DrStart;
    public UnityAdsButton unityAds;

    [SerializeField]
	private Image Loading_Value;
    
    [SerializeField]
    private CanvasGroup Loading;
    [SerializeField]
    private CanvasGroup Main;
    [SerializeField]
    private GameObject Main_Obstacle;

    /// <summary>
    /// Dispatches on the string sent by the UI, and an unmatched string does nothing. Each paid
    /// tier goes ahead only if GetCash reports at least its price, and otherwise PulYoxdu is shown.
    /// </summary>
    public void ButtonEvents(string EVENT)
    {

        switch (EVENT)
        {
            case "ChallancePanel":
                ChallancePanel.SetActive(true);
                break;
            case "ChallanceSelect":
                ChallanceSelect.SetActive(true);
                break;
            case "ChallanceLoading":
                PulYoxdu.SetActive(false);
                break;
            case "PanelClose":
                ChallancePanel.SetActive(false);
                break;

            // This tier takes no cash and shows an ad instead. The format indices 0 to 4 follow
            // the tiers in order: 2K, 5K, 10K, 50K and 100K.
            case "Challance2K":
		        	unityAds.ShowAd();
                ChallanceLoading.SetActive(true);
		        	
                PlayerPrefs.SetInt("ChallnceFormat", 0);
                DrStart.ChallRanAvatarat();
                // Invoke calls Scene by name after 7 seconds, so the loading panel stays on screen
                // first, and the string must match the method name.
                Invoke("Scene", 7);
                PlayerPrefs.SetInt("ChalSelect", 1);
                break;
            case "Challance5K":
                if (GameSettingsInstanceOrg.GetCash() >= 5000)
                {
                    // For example, 7000 cash minus the 5K price leaves 2000, and RefreshCash then
                    // updates the menu's cash display.
                    ZPlayerPrefs.SetInt("Cash", ZPlayerPrefs.GetInt("Cash") - 5000);
                    MainMenuManager.instance.RefreshCash();
                    ChallanceLoading.SetActive(true);
		        	        
                    PlayerPrefs.SetInt("ChallnceFormat", 1);
                    DrStart.ChallRanAvatarat();
                    Invoke("Scene", 7);
                    PlayerPrefs.SetInt("ChalSelect", 1);
                }
                else
                    PulYoxdu.SetActive(true);
                break;
            case "Challance10K":
                if (GameSettingsInstanceOrg.GetCash() >= 10000)
                {
                    ZPlayerPrefs.SetInt("Cash", ZPlayerPrefs.GetInt("Cash") - 10000);
                    MainMenuManager.instance.RefreshCash();
                    ChallanceLoading.SetActive(true);
                    
		        	        
                    PlayerPrefs.SetInt("ChallnceFormat", 2);
                    DrStart.ChallRanAvatarat();
                    Invoke("Scene", 7);
                    PlayerPrefs.SetInt("ChalSelect", 1);
                }
                else
                    PulYoxdu.SetActive(true);
                break;
            case "Challance50K":
                if (GameSettingsInstanceOrg.GetCash() >= 50000)
                {
                    ZPlayerPrefs.SetInt("Cash", ZPlayerPrefs.GetInt("Cash") - 50000);
                    MainMenuManager.instance.RefreshCash();
                    ChallanceLoading.SetActive(true);
                   
		        	        
                    PlayerPrefs.SetInt("ChallnceFormat", 3);
                    DrStart.ChallRanAvatarat();
                    Invoke("Scene", 7);
                    PlayerPrefs.SetInt("ChalSelect", 1);
                }
                else
                    PulYoxdu.SetActive(true);
                break;
            case "Challance100K":
                if (GameSettingsInstanceOrg.GetCash() >= 100000)
                {
                    ZPlayerPrefs.SetInt("Cash", ZPlayerPrefs.GetInt("Cash") - 100000);
                    MainMenuManager.instance.RefreshCash();
                    ChallanceLoading.SetActive(true);
		        	        
                    PlayerPrefs.SetInt("ChallnceFormat", 4);
                    DrStart.ChallRanAvatarat();
                    Invoke("Scene", 7);
                    PlayerPrefs.SetInt("ChalSelect", 1);
                }
                else
                    PulYoxdu.SetActive(true);
                break;
        }
    }
    /// <summary>
    /// Invoke can only call a method by name, so this wrapper is what starts the coroutine.
    /// </summary>
    void Scene()
    {
    	StartCoroutine (PlayChallanceGame ());
    }
	IEnumerator PlayChallanceGame() 
	{
		
		
		float _desiredSpeed = 2f;
		// The speed depends on the first frame's deltaTime. At 60 fps, _speed = 60 * 2 / 60 = 2,
		// so alpha rises by about 0.033 per frame and reaches 1 in about half a second.
		float _speed = 60f * _desiredSpeed / (1f / Time.deltaTime);
		Loading.alpha = 0f;
		Main.alpha = 1f;
		Main_Obstacle.SetActive (true);
		Loading.gameObject.SetActive (true);
		Loading_Value.fillAmount = 0f;

		float _alpha = 0;
		// MoveTowards never overshoots its target, so _alpha lands on exactly 1 and the loop ends.
		while (_alpha != 1f)
		{
			_alpha = Mathf.MoveTowards(_alpha, 1f, Time.deltaTime * _speed);
			//  only changing alpha, but you could have other logic here, too (ramping speed, depth of field, etc)
			Loading.alpha = _alpha;
			// Main fades out as Loading fades in, so the two alphas always add up to 1.
			Main.alpha = 1 - _alpha;
			yield return null;
		}

		Main.gameObject.SetActive (false);
		AsyncOperation ao = SceneManager.LoadSceneAsync("PlayScenesMission");
		// Holding activation keeps Unity from switching scenes as soon as loading finishes, so the
		// bar can be shown first.
		ao.allowSceneActivation = false;
		while (!ao.isDone)
		{
			// While activation is held, progress stops at 0.9, so dividing by 0.9 maps it to a
			// full bar. A progress of 0.45 fills half the bar.
			float progress = Mathf.Clamp01(ao.progress / .9f);
			Loading_Value.fillAmount = progress;

			// At 0.9 the coroutine waits briefly, shows 95%, then allows activation so isDone can
			// become true.
			if (ao.progress == 0.9f)
			{
				yield return new WaitForSeconds(0.1f);
				Loading_Value.fillAmount = 0.95f;
				yield return new WaitForSeconds(0.1f);
				ao.allowSceneActivation = true;
			}
			yield return null;
		}
	}
    void Update()
    {
       
    }

}
