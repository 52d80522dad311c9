/*
 * Runs the main menu: it seeds first-run save data, wires each menu button to an action through
 * one string switch, and runs the garage where cars are browsed, bought, selected and recoloured.
 * Most state is kept in ZPlayerPrefs, but the "sounds" and "GameCount" keys and one rating flag
 * use plain PlayerPrefs, so the two stores must not be mixed up. Awake must run first, because it
 * initialises ZPlayerPrefs and fills in defaults that Start and the rest of the class then read.
 * Dialogs animate by scale, while the panel swaps and the scene loads fade CanvasGroup alpha from
 * coroutines started in ButtonEvents.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Linq;
using System.Text;
using UnityEngine.Purchasing;
using System;
using TMPro;
using Newtonsoft.Json;
using UnityEngine.Advertisements;

/// <summary>
/// The static instance is set in Awake, so other objects can only reach this menu after it has
/// woken.
/// </summary>
public class MainMenuManager : MonoBehaviour
{
    /// <summary>
    /// Player name field; Awake fills it from the saved "PlayerName", and OnNameTextChanged writes
    /// it back.
    /// </summary>
    public InputField NameText;
    [SerializeField] GameObject RepotingScorePanel;

    /// <summary>
    /// Points at the most recently awakened menu; nothing clears it when the menu is destroyed.
    /// </summary>
    public static MainMenuManager instance = null;


    #region Values

    //culomn
    [Space]
    [SerializeField] Text CashText;
    /// <summary>
    /// Mirrors CashText; RefreshCash writes the same string to both.
    /// </summary>
    public Text CashTextTop;

    //culomn
    [Space]
    [SerializeField] Transform Diaglog_Exit;
    /// <summary>
    /// Each dialog below is opened and closed through OpenCloseDiaglog, which scales its Transform
    /// between zero and one and hides the GameObject once it is closed.
    /// </summary>
    [SerializeField] Transform Diaglog_Settings;
    [SerializeField] Transform Diaglog_Multiplayer;
    [SerializeField] Transform Diaglog_Stats;
    [SerializeField] Transform Diaglog_Garage_Purchase;
    [SerializeField] Transform Diaglog_Garage_NotEnoughCash;
    [SerializeField] Transform Diaglog_Garage_Purchased;
    /// <summary>
    /// The rating prompt; Start activates it only on the second counted launch.
    /// </summary>
    [SerializeField] GameObject Diglog_Rating;


    //culomn
    [Space]
    [SerializeField] Image Settings_SoundsButtonImage;
    /// <summary>
    /// The sound, graphics and language labels are rewritten by SettingsProperties in the current
    /// language each time the settings dialog is opened or toggled.
    /// </summary>
    [SerializeField] Text Settings_SoundsButtonText;
    [SerializeField] Text Settings_GraphicButtonText;
    [SerializeField] Text Settings_LanguageButtonText;

    //culomn
    [Space]
    [SerializeField] Text Stats_TotalCustomerText;
    /// <summary>
    /// Filled by StatsProperties from the saved totals when the stats dialog opens.
    /// </summary>
    [SerializeField] Text Stats_TotalDrivingDistanceText;
    [SerializeField] Text Stats_TotalPlayTimeText;

    //culomn
    [Space]
    [SerializeField] Image Loading_Value;
    /// <summary>
    /// Loading fades in while Main fades out in every scene-load coroutine, and Main is deactivated
    /// once the fade is done.
    /// </summary>
    [SerializeField] CanvasGroup Loading;
    [SerializeField] CanvasGroup Main;
    /// <summary>
    /// Switched on at the start of each scene-load fade and switched off again in Start.
    /// </summary>
    [SerializeField] GameObject Main_Obstacle;



    //culomn
    [Space]
    [SerializeField] CanvasGroup MainArea_CG;
    [SerializeField] CanvasGroup GarageArea_CG;
    /// <summary>
    /// Root of the 3D garage scene; it is visible only while the garage is open.
    /// </summary>
    [SerializeField] GameObject GarageModel;
    [SerializeField] Text Features_PowerText;
    [SerializeField] Text Features_WeightText;
    [SerializeField] Text Features_MaxSpeedText;

    /// <summary>
    /// Its label and tint show the state of the current car: a price for unowned cars, "Select" for
    /// owned ones and "Selected" for the active one.
    /// </summary>
    [SerializeField] Text PurchaseButtonText;
    [SerializeField] Image PurchaseButtonImage;

    /// <summary>
    /// Body and Taxi_Logo are looked up again from the current model on every
    /// Garage_GetFeaturesOfCar call, and are reset to null first so a stale material is never
    /// recoloured.
    /// </summary>
    Material Body;
    Material Taxi_Logo;
    /// <summary>
    /// The colour picker; it is shown only for cars the player owns.
    /// </summary>
    [SerializeField] GameObject ColorPalet;

    [SerializeField]
    List<Transform> CarModels = new List<Transform>();
    /// <summary>
    /// Stays -1 until OpenGarage loads the saved selection, so calls that index CarModels before
    /// then fall outside the list.
    /// </summary>
    int CurrentCarId = -1;
    /// <summary>
    /// Leaderboard id used both to report the XP score and to open the leaderboard UI.
    /// </summary>
    string LeaderBoardID = "LEADERBOARD_ID_PLACEHOLDER";
    #endregion

    /// <summary>
    /// Static, so it survives scene reloads within one process; it ensures the launch counter in
    /// Start is bumped only once per app run, not on every return to the menu.
    /// </summary>
    public static int GameCount = 0;

    /// <summary>
    /// Called when the name field changes; it saves the name and redraws the licence plate on the
    /// shown car.
    /// </summary>
    public void OnNameTextChanged()
    {
        // An empty name is replaced by "Player" in both storage and the field, so "PlayerName" is
        // never saved as empty from here.
        if (NameText.text.Length == 0)
        {
            ZPlayerPrefs.SetString("PlayerName", "Player");
            NameText.text = "Player";
        }
        else
        {
            ZPlayerPrefs.SetString("PlayerName", NameText.text);
        }

        // Goes through RefreshPlate, which swallows the error thrown when no car model is shown
        // yet (CurrentCarId is -1).
        RefreshPlate(NameText.text);
    }

    /// <summary>
    /// Rewards rating: it unlocks the first unowned car among ids 1 to 9, checked in order, then
    /// opens the store page. If cars 1 through 9 are all owned, nothing is unlocked, but the flags
    /// are still set.
    /// </summary>
    public void RateButton()
    {
        if (ZPlayerPrefs.GetInt("PurchasedCar1") == 0)
        {
            ZPlayerPrefs.SetInt("PurchasedCar1", 1);
        }
        else if (ZPlayerPrefs.GetInt("PurchasedCar2") == 0)
        {
            ZPlayerPrefs.SetInt("PurchasedCar2", 1);
        }
        else if (ZPlayerPrefs.GetInt("PurchasedCar3") == 0)
        {
            ZPlayerPrefs.SetInt("PurchasedCar3", 1);
        }
        else if (ZPlayerPrefs.GetInt("PurchasedCar4") == 0)
        {
            ZPlayerPrefs.SetInt("PurchasedCar4", 1);
        }
        else if (ZPlayerPrefs.GetInt("PurchasedCar5") == 0)
        {
            ZPlayerPrefs.SetInt("PurchasedCar5", 1);
        }
        else if (ZPlayerPrefs.GetInt("PurchasedCar6") == 0)
        {
            ZPlayerPrefs.SetInt("PurchasedCar6", 1);
        }
        else if (ZPlayerPrefs.GetInt("PurchasedCar7") == 0)
        {
            ZPlayerPrefs.SetInt("PurchasedCar7", 1);
        }
        else if (ZPlayerPrefs.GetInt("PurchasedCar8") == 0)
        {
            ZPlayerPrefs.SetInt("PurchasedCar8", 1);
        }
        else if (ZPlayerPrefs.GetInt("PurchasedCar9") == 0)
        {
            ZPlayerPrefs.SetInt("PurchasedCar9", 1);
        }
        // "Ratebtn" goes to the encrypted store and "RateTheGamePack" to plain PlayerPrefs, so
        // code that reads either flag must use the matching store.
        ZPlayerPrefs.SetInt("Ratebtn", 1);
        PlayerPrefs.SetInt("RateTheGamePack", 1);
        Application.OpenURL("market://details?id=" + Application.identifier);
    }

    /// <summary>
    /// Mission-mode loader; it matches PlayGame except for the scene name and the debug log.
    /// </summary>
    private IEnumerator ChaptterGame()
    {
        float _desiredSpeed = 2F;
        // 60 * 2 / (1 / dt) reduces to 120 * dt, measured on the first frame only. At 60 fps dt is
        // about 0.0167, so _speed is about 2, and each frame moves alpha by about 0.033, for a
        // fade of roughly half a second.
        float _speed = 60 * _desiredSpeed / (1F / Time.deltaTime);

        Loading.alpha = 0;
        Main.alpha = 1;
        Main_Obstacle.SetActive(true);
        Loading.gameObject.SetActive(true);
        Loading_Value.fillAmount = 0;

        float _alpha = 0F;

        // MoveTowards clamps at its target, so _alpha lands on exactly 1 and the exact comparison
        // ends the loop.
        while (_alpha != 1F)
        {
            _alpha = Mathf.MoveTowards(_alpha, 1F, Time.deltaTime * _speed);

            Loading.alpha = _alpha;
            Main.alpha = 1F - _alpha;

            yield return null;
        }

        Main.gameObject.SetActive(false);

        AsyncOperation ao = SceneManager.LoadSceneAsync("PlayScenesMission");
        Debug.Log("ChapterPanel");
        // With activation held back, Unity stops load progress at 0.9 until activation is allowed,
        // which is why progress is divided by 0.9 below.
        ao.allowSceneActivation = false;

        while (!ao.isDone)
        {

            // Maps the 0 to 0.9 load range onto a full bar; for example, progress 0.45 gives a
            // fill of 0.5.
            float progress = Mathf.Clamp01(ao.progress / 0.9f);
            Loading_Value.fillAmount = progress;

            // Once loading is held at 0.9, the bar shows 0.95 for a short moment before the scene
            // is allowed to switch.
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

    /// <summary>
    /// Bound as a button handler but has no body, so the click does nothing.
    /// </summary>
    public void WatchVideoClick()
    {
    }

    /// <summary>
    /// Shows the saved XP; filled in Start and by XpRefresh.
    /// </summary>
    public Text XPText = null;

    /// <summary>
    /// Runs before Start, so every ZPlayerPrefs default set here is in place before Start and the
    /// button handlers read it.
    /// </summary>
    private void Awake()
    {
        instance = this;
        //Config
        ZPlayerPrefs.Initialize("PREFS_PASSWORD_PLACEHOLDER", "PREFS_SALT_PLACEHOLDER");
        // First-run branch, guarded by the "IsFirstEnered" flag: car 0 is owned and selected, cash
        // starts at 0, and the language code comes from the system language.
        if (ZPlayerPrefs.GetInt("IsFirstEnered") != 1)
        {
            ZPlayerPrefs.SetInt("PurchasedCar0", 1);
            ZPlayerPrefs.SetInt("SelectedCar", 0);
            ZPlayerPrefs.SetInt("IsFirstEnered", 1);
            ZPlayerPrefs.SetInt("Cash", 0);
            //Check Language
            if (Application.systemLanguage == SystemLanguage.Russian)
            {
                ZPlayerPrefs.SetInt("language", 2);
            }
            else if (Application.systemLanguage == SystemLanguage.German)
            {
                ZPlayerPrefs.SetInt("language", 3);
            }
            else if (Application.systemLanguage == SystemLanguage.Turkish)
            {
                ZPlayerPrefs.SetInt("language", 1);
            }
            else
            {
                ZPlayerPrefs.SetInt("language", 0);
            }
        }

        // Covers saves created before a name was stored, so the name field is never filled with an
        // empty string.
        if(ZPlayerPrefs.GetString("PlayerName").Length == 0)
        {
            ZPlayerPrefs.SetString("PlayerName", "Player");
        }

        NameText.text = ZPlayerPrefs.GetString("PlayerName");

        // Restores normal time, because a time scale left at another value would stall the fades
        // driven by Time.deltaTime.
        Time.timeScale = 1;
    }


    /// <summary>
    /// Redraws the XP label from storage; it has no caller in this class, so other objects call it
    /// after XP changes.
    /// </summary>
    public void XpRefresh()
    {
        XPText.text = ZPlayerPrefs.GetInt("XP").ToString();
    }
    void Start()
    {
        // Applies the saved language before any label is built, because the settings, stats and
        // garage texts all branch on CurLanguage.
        LanguageManager.instance.CurLanguage = ZPlayerPrefs.GetInt("language");
        LanguageManager.instance.SetTexts(true);

        // One-time cash achievement. The "FirstCash" flag is set even when Play Games is not
        // signed in, so the unlock is not tried again on later launches.
        if (ZPlayerPrefs.GetInt("Cash") >= 1000 && ZPlayerPrefs.GetInt("FirstCash") != 1)
        {
            if (GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated())
            {
                GooglePlayGames.PlayGamesPlatform.Instance.UnlockAchievement("ACHIEVEMENT_ID_FIRST_CASH_PLACEHOLDER", (isSuccess) =>
                {
                });
            }
            ZPlayerPrefs.SetInt("FirstCash", 1);
        }
        
        XPText.text = ZPlayerPrefs.GetInt("XP").ToString();

        // Resets the scene to its idle layout: every dialog is hidden, the main panel is shown and
        // the garage is closed, whatever state the scene was saved in.
        Diaglog_Exit.gameObject.SetActive(false);
        Diaglog_Settings.gameObject.SetActive(false);
        Diaglog_Multiplayer.gameObject.SetActive(false);
        Diaglog_Stats.gameObject.SetActive(false);

        Loading.gameObject.SetActive(false);
        Main.gameObject.SetActive(true);
        Main_Obstacle.SetActive(false);


        GarageArea_CG.gameObject.SetActive(false);
        MainArea_CG.gameObject.SetActive(true);
        GarageModel.SetActive(false);

        Diaglog_Garage_Purchase.gameObject.SetActive(false);
        Diaglog_Garage_NotEnoughCash.gameObject.SetActive(false);
        Diaglog_Garage_Purchased.gameObject.SetActive(false);
        RepotingScorePanel.SetActive(false);
        Diglog_Rating.SetActive(false);

        // Play Games is activated as the social platform before the sign-in request, so
        // Social.localUser is routed to it.
        GooglePlayGames.PlayGamesPlatform.Activate();
        Social.localUser.Authenticate(success => { });

        // "sounds" equal to 1 means muted; 0 or missing means full volume.
        if (PlayerPrefs.GetInt("sounds") == 1)
        {
            AudioListener.volume = 0;

        }
        else
        {
            AudioListener.volume = 1;
        }
        #region Download Counter
        StartCoroutine(DownloadCounter());
        #endregion

        // Counts launches once per run. On the second counted launch the rating prompt appears;
        // closing it resets the count to 0 so it can show again, while rating sets it to 20, and
        // later increments go past 2 and never match again.
        if (GameCount == 0)
        {
            int countgame = PlayerPrefs.GetInt("GameCount");
            countgame++;
            PlayerPrefs.SetInt("GameCount", countgame);
            if (countgame == 2)
            {
                Diglog_Rating.SetActive(true);
            }
            GameCount = 1;
        }

        // All car models start hidden; Garage_GetFeaturesOfCar shows exactly one of them when the
        // garage opens.
        for (int a = 0; a < CarModels.Count; a++)
        {
            CarModels[a].gameObject.SetActive(false);
        }

        RefreshCash();
    }

    /// <summary>
    /// Single entry point for the menu buttons; each button passes a fixed string, and an unknown
    /// string falls through to the empty default.
    /// </summary>
    public void ButtonEvents(string EVENT)
    {
        switch (EVENT)
        {
            case "ChaptterGame":
                StartCoroutine(ChaptterGame());
                break;
            case "ChallanceGame":
                StartCoroutine(PlayChallanceGame());
                break;
            case "FreeMod":
                StartCoroutine(PlayFreeGame());
                break;
            case "Rating_Close":
                StartCoroutine(OpenCloseDiaglog(Diglog_Rating.transform, false));
                // Resets the launch count so that two more counted launches bring the prompt back.
                PlayerPrefs.SetInt("GameCount", 0);
                break;
            case "Rating_Rate":
                StartCoroutine(OpenCloseDiaglog(Diglog_Rating.transform, false));
                // 20 puts the counter past 2, so later launches keep incrementing from 21 and the
                // prompt never reopens.
                PlayerPrefs.SetInt("GameCount", 20);
                Application.OpenURL("market://details?id=" + Application.identifier);
                // Rating adds 1000 cash and also unlocks the next unowned car, using the same 1 to
                // 9 order as RateButton.
                ZPlayerPrefs.SetInt("Cash", ZPlayerPrefs.GetInt("Cash") + 1000);
                RefreshCash();

                if (ZPlayerPrefs.GetInt("PurchasedCar1") == 0)
                {
                    ZPlayerPrefs.SetInt("PurchasedCar1", 1);
                }
                else if (ZPlayerPrefs.GetInt("PurchasedCar2") == 0)
                {
                    ZPlayerPrefs.SetInt("PurchasedCar2", 1);
                }
                else if (ZPlayerPrefs.GetInt("PurchasedCar3") == 0)
                {
                    ZPlayerPrefs.SetInt("PurchasedCar3", 1);
                }
                else if (ZPlayerPrefs.GetInt("PurchasedCar4") == 0)
                {
                    ZPlayerPrefs.SetInt("PurchasedCar4", 1);
                }
                else if (ZPlayerPrefs.GetInt("PurchasedCar5") == 0)
                {
                    ZPlayerPrefs.SetInt("PurchasedCar5", 1);
                }
                else if (ZPlayerPrefs.GetInt("PurchasedCar6") == 0)
                {
                    ZPlayerPrefs.SetInt("PurchasedCar6", 1);
                }
                else if (ZPlayerPrefs.GetInt("PurchasedCar7") == 0)
                {
                    ZPlayerPrefs.SetInt("PurchasedCar7", 1);
                }
                else if (ZPlayerPrefs.GetInt("PurchasedCar8") == 0)
                {
                    ZPlayerPrefs.SetInt("PurchasedCar8", 1);
                }
                else if (ZPlayerPrefs.GetInt("PurchasedCar9") == 0)
                {
                    ZPlayerPrefs.SetInt("PurchasedCar9", 1);
                }
                break;
            case "RankingButton":

                // Both blocks below run one after the other: the first opens the leaderboard or
                // signs in, the second reports the XP score and opens the leaderboard again once
                // the report succeeds.
                if (GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated())
                {
                    ShowLeaderBoard();
                }
                else
                {
                    Social.localUser.Authenticate((bool success) =>
                    {
                        if (success)
                        {
                            ShowLeaderBoard();
                        }
                    });
                }
                if (GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated())
                {
                    Social.ReportScore(ZPlayerPrefs.GetInt("XP"), LeaderBoardID, (bool success) =>
                    {
                        if (success)
                        {
                            ShowLeaderBoard();
                        }
                    });
                }
                else
                {
                    Social.localUser.Authenticate((bool success) =>
                    {
                        if (success)
                        {
                            Social.ReportScore(ZPlayerPrefs.GetInt("XP"), LeaderBoardID, (bool success2) =>
                            {
                                if (success2)
                                {
                                    ShowLeaderBoard();
                                }
                            });
                        }
                    });
                }
                break;
            case "Exit":
                StartCoroutine(OpenCloseDiaglog(Diaglog_Exit, true));
                break;
            case "ExitDiaglog_Yes":
                Application.Quit();
                break;
            case "ExitDiaglog_No":
                StartCoroutine(OpenCloseDiaglog(Diaglog_Exit, false));
                break;
            case "Settings":
                StartCoroutine(OpenCloseDiaglog(Diaglog_Settings, true));
                SettingsProperties();
                break;
            case "Settings_SoundButton":
                // Flips the sound flag between 0 and 1; SettingsProperties then relabels the
                // button and applies the volume.
                PlayerPrefs.SetInt("sounds", PlayerPrefs.GetInt("sounds") == 1 ? 0 : 1);
                SettingsProperties();
                break;
            case "Settings_GraphicButton":
                // Cycles Low to Medium to High and back to Low. The labels set inside this switch
                // are overwritten right away by SettingsProperties, which names the new level in
                // the current language.
                GraphicType Gtype = GameSettingsInstanceOrg.instance.GetGraphicLevel();
                switch (Gtype)
                {
                    case GraphicType.Low:
                        GameSettingsInstanceOrg.instance.ChangeGraphicLevel(GraphicType.Medium);
                        break;
                    case GraphicType.Medium:
                        Settings_GraphicButtonText.text = "Medium";
                        GameSettingsInstanceOrg.instance.ChangeGraphicLevel(GraphicType.High);
                        break;
                    case GraphicType.High:
                        Settings_GraphicButtonText.text = "High";
                        GameSettingsInstanceOrg.instance.ChangeGraphicLevel(GraphicType.Low);
                        break;
                }
                SettingsProperties();
                break;
            case "Settings_SaveClose":
                StartCoroutine(OpenCloseDiaglog(Diaglog_Settings, false));
                break;
            case "Multiplayer":
                StartCoroutine(OpenCloseDiaglog(Diaglog_Multiplayer, true));
                break;
            case "Multiplayer_Okey":
                StartCoroutine(OpenCloseDiaglog(Diaglog_Multiplayer, false));
                break;
            case "Stats":
                StartCoroutine(OpenCloseDiaglog(Diaglog_Stats, true));
                StatsProperties();
                break;
            case "Stats_Okey":
                StartCoroutine(OpenCloseDiaglog(Diaglog_Stats, false));
                break;
            case "Career":
                StartCoroutine(PlayGame());
                break;
            case "Garage":
                StartCoroutine(OpenGarage());
                break;
            case "Garage_Back":
                StartCoroutine(CloseGarage());
                break;
            case "Garage_Left":
                // Moves left with wrap-around: from id 0 it goes to Cars.Count - 1.
                CurrentCarId--;
                CurrentCarId = CurrentCarId < 0 ? GameSettingsInstanceOrg.instance.Cars.Count - 1 : CurrentCarId;
                Garage_GetFeaturesOfCar(CurrentCarId);
                break;
            case "Garage_Right":
                CurrentCarId++;
                // Moves right with wrap-around: past the last id it returns to 0.
                CurrentCarId = CurrentCarId > GameSettingsInstanceOrg.instance.Cars.Count - 1 ? 0 : CurrentCarId;
                Garage_GetFeaturesOfCar(CurrentCarId);
                break;
            case "Garage_Purchase":
                // An owned car is selected if it is not already the selected one; an unowned car
                // opens the purchase dialog and turns off the model's FR and FL children while the
                // dialog is open.
                if (ZPlayerPrefs.GetInt("PurchasedCar" + CurrentCarId) == 1)
                {
                    if (ZPlayerPrefs.GetInt("SelectedCar") != CurrentCarId)
                    {
                        ZPlayerPrefs.SetInt("SelectedCar", CurrentCarId);
                        Garage_GetFeaturesOfCar(CurrentCarId);
                    }
                }
                else
                {
                    StartCoroutine(OpenCloseDiaglog(Diaglog_Garage_Purchase, true));
                    ActiveOrDeactiveCarLights(false);
                }
                break;
            case "Garage_PurchaseDiaglog_No":
                StartCoroutine(OpenCloseDiaglog(Diaglog_Garage_Purchase, false));
                ActiveOrDeactiveCarLights(true);
                break;
            case "Garage_PurchaseDiaglog_Yes":
                StartCoroutine(OpenCloseDiaglog(Diaglog_Garage_Purchase, false));

                // Compares against GameSettingsInstanceOrg.GetCash() but subtracts from the "Cash"
                // key, so both must reflect the same balance. For example, with 1500 cash and a
                // price of 1200, the balance becomes 300 and the car is marked owned.
                if (GameSettingsInstanceOrg.GetCash() >= GameSettingsInstanceOrg.instance.Cars[CurrentCarId].Price)
                {
                    ZPlayerPrefs.SetInt("Cash", ZPlayerPrefs.GetInt("Cash") - GameSettingsInstanceOrg.instance.Cars[CurrentCarId].Price);
                    ZPlayerPrefs.SetInt("PurchasedCar" + CurrentCarId, 1);
                    Garage_GetFeaturesOfCar(CurrentCarId);
                    StartCoroutine(OpenCloseDiaglog(Diaglog_Garage_Purchased, true));
                    RefreshCash();
                    #region Achievements
                    // One-time first-purchase achievement. As with the cash achievement, the flag
                    // is saved even when the player is not signed in.
                    if (ZPlayerPrefs.GetInt("FirstCarPurchased") != 1)
                    {
                        if (GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated())
                        {
                            GooglePlayGames.PlayGamesPlatform.Instance.UnlockAchievement("ACHIEVEMENT_ID_FIRST_CAR_PLACEHOLDER", (isSuccess) =>
                            {
                            });
                        }
                        ZPlayerPrefs.SetInt("FirstCarPurchased", 1);
                    }
                    #endregion
                }
                else
                {
                    StartCoroutine(OpenCloseDiaglog(Diaglog_Garage_NotEnoughCash, true));
                }
                break;
            case "Garage_PurchasedDiaglog_Okey":
                StartCoroutine(OpenCloseDiaglog(Diaglog_Garage_Purchased, false));
                // Each branch that closes a garage dialog turns the FR and FL children back on,
                // undoing the switch-off done when the purchase dialog opened.
                ActiveOrDeactiveCarLights(true);
                break;
            case "Garage_NonPurchasedDiaglog_Okey":
                StartCoroutine(OpenCloseDiaglog(Diaglog_Garage_NotEnoughCash, false));
                ActiveOrDeactiveCarLights(true);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Opens the Play Games UI for the leaderboard id above.
    /// </summary>
    private void ShowLeaderBoard()
    {
        GooglePlayGames.PlayGamesPlatform.Instance.ShowLeaderboardUI(LeaderBoardID);
    }

    /// <summary>
    /// Sends a one-time POST of an empty form to the address held Base64-encoded below. The flag is
    /// saved only when the reply contains "success", so a failed request is retried on the next
    /// launch.
    /// </summary>
    public IEnumerator DownloadCounter()
    {
        if (ZPlayerPrefs.GetInt("SendedDownloadEvent") != 1)
        {
            WWWForm form = new WWWForm();

            string url = DecodeBase64("aHR0cDovL3l1ZGVnYW1lcy5jb20vYXBwc3lzdGVtL1VuaXR5LnBocA==");

            WWW www = new WWW(url, form);

            yield return www;

            // The Contains check already covers an exact match, so any reply text holding
            // "success" counts.
            if (www.text == "success" || www.text.Contains("success"))
            {
                ZPlayerPrefs.SetInt("SendedDownloadEvent", 1);
                // Saves immediately so the flag persists even if the app is closed before any
                // later save.
                ZPlayerPrefs.Save();
            }
        }

        yield break;
    }

    /// <summary>
    /// Stores the colour name for the shown car and redraws it; clicks are ignored for cars the
    /// player does not own.
    /// </summary>
    public void Garage_ColorClick(string _Color)
    {
        if (ZPlayerPrefs.GetInt("PurchasedCar" + CurrentCarId) == 1)
        {
            ZPlayerPrefs.SetString("Color_Car" + CurrentCarId, _Color);
            Garage_GetFeaturesOfCar(CurrentCarId);
        }
    }

    /// <summary>
    /// Shows or hides only the direct children of the current model named exactly "FR" or "FL";
    /// deeper descendants are not searched.
    /// </summary>
    private void ActiveOrDeactiveCarLights(bool status)
    {
        for (int a = 0; a < CarModels[CurrentCarId].transform.childCount; a++)
        {
            if (CarModels[CurrentCarId].transform.GetChild(a).name == "FR" || CarModels[CurrentCarId].transform.GetChild(a).name == "FL")
            {
                CarModels[CurrentCarId].transform.GetChild(a).gameObject.SetActive(status);
            }
        }
    }

    /// <summary>
    /// ASCII decoding, so only 7-bit text comes back intact; non-ASCII bytes become '?'.
    /// </summary>
    string DecodeBase64(string _value)
    {
        byte[] base64EncodedBytes = System.Convert.FromBase64String(_value);
        string decodedString = Encoding.ASCII.GetString(base64EncodedBytes);
        return decodedString;
    }
    /// <summary>
    /// ASCII encoding, so any non-ASCII character is written as '?' before Base64 encoding.
    /// </summary>
    string EncodeBase64(string _data)
    {
        byte[] data = System.Text.Encoding.ASCII.GetBytes(_data);
        string p = System.Convert.ToBase64String(data);
        return p;
    }

    /// <summary>
    /// The leading "$" in the string is a literal dollar sign; for example, a balance of 1500 shows
    /// as "$1500".
    /// </summary>
    public void RefreshCash()
    {
        CashText.text = $"${ZPlayerPrefs.GetInt("Cash", 0, true)}";
        CashTextTop.text = $"${ZPlayerPrefs.GetInt("Cash", 0, true)}";
    }

    /// <summary>
    /// Any exception is swallowed, including an out-of-range index while CurrentCarId is still -1
    /// or a model without a CarPlate, so plate updates fail silently.
    /// </summary>
    public void RefreshPlate(string _text)
    {
        try
        {
            CarModels[CurrentCarId].gameObject.GetComponent<CarPlate>().SetPlateText(_text);
        }
        catch (System.Exception)
        {

        }
    }

    /// <summary>
    /// Central garage refresh: it shows only the given car, updates GameSettingsInstance, and
    /// rewrites the plate, specs, buy button and paint. Most garage actions end by calling it
    /// again, so changes to saved ownership, selection or colour appear at once.
    /// </summary>
    void Garage_GetFeaturesOfCar(int CarId)
    {
        CurrentCarId = CarId;

        for (int a = 0; a < CarModels.Count; a++)
        {
            CarModels[a].gameObject.SetActive(false);
        }

        CarModels[CurrentCarId].gameObject.SetActive(true);

        #region Lights
        GameSettingsInstance.instance.ButtonCheckClose();
        GameSettingsInstance.instance.CarPerformance();

        // Car_ID is assigned after ButtonCheckClose and CarPerformance have run, so those two
        // calls still see the previous id.
        GameSettingsInstance.instance.Car_ID = CurrentCarId;
        #endregion

        RefreshPlate(ZPlayerPrefs.GetString("PlayerName"));
        Features_PowerText.text = GameSettingsInstanceOrg.instance.Cars[CurrentCarId].Power.ToString() + " HP";
        Features_WeightText.text = GameSettingsInstanceOrg.instance.Cars[CurrentCarId].Weight.ToString() + " KG";
        Features_MaxSpeedText.text = GameSettingsInstanceOrg.instance.Cars[CurrentCarId].MaxSpeed.ToString() + " km/h";



        // Ownership is read once here and reused below both for the button state and for whether a
        // saved colour is applied.
        int purchased = ZPlayerPrefs.GetInt("PurchasedCar" + CurrentCarId);
        if (purchased == 1)
        {
            ColorPalet.SetActive(true);
            if (ZPlayerPrefs.GetInt("SelectedCar") == CurrentCarId)
            {
                // Language codes 0 to 3 each get a label; any other code leaves the previous text
                // in place.
                if (LanguageManager.instance.CurLanguage == 0)
                {
                    PurchaseButtonText.text = "Selected";
                }
                else if (LanguageManager.instance.CurLanguage == 1)
                {
                    PurchaseButtonText.text = "Seçildi";
                }
                else if (LanguageManager.instance.CurLanguage == 2)
                {
                    PurchaseButtonText.text = "выбранный";
                }
                else if (LanguageManager.instance.CurLanguage == 3)
                {
                    PurchaseButtonText.text = "Ausgewählt";
                }
                PurchaseButtonImage.color = new Color32(154, 154, 154, 255);
            }
            else
            {
                if (LanguageManager.instance.CurLanguage == 0)
                {
                    PurchaseButtonText.text = "Select";
                }
                else if (LanguageManager.instance.CurLanguage == 1)
                {
                    PurchaseButtonText.text = "Seç";
                }
                else if (LanguageManager.instance.CurLanguage == 2)
                {
                    PurchaseButtonText.text = "Выбрать";
                }
                else if (LanguageManager.instance.CurLanguage == 3)
                {
                    PurchaseButtonText.text = "Wählen";
                }
                PurchaseButtonImage.color = new Color32(60, 60, 60, 255);
            }
        }
        else
        {
            // The English price label is written first and then replaced when the language is 0 to
            // 3, so an unknown code still gets a price label.
            PurchaseButtonText.text = $"Purchase <color=#FFBF03>${GameSettingsInstanceOrg.instance.Cars[CurrentCarId].Price.ToString()}</color>";

            if (LanguageManager.instance.CurLanguage == 0)
            {
                PurchaseButtonText.text = $"Purchase <color=#FFBF03>${GameSettingsInstanceOrg.instance.Cars[CurrentCarId].Price.ToString()}</color>";
            }
            else if (LanguageManager.instance.CurLanguage == 1)
            {
                PurchaseButtonText.text = $"Satın al <color=#FFBF03>${GameSettingsInstanceOrg.instance.Cars[CurrentCarId].Price.ToString()}</color>";
            }
            else if (LanguageManager.instance.CurLanguage == 2)
            {
                PurchaseButtonText.text = $"покупка <color=#FFBF03>${GameSettingsInstanceOrg.instance.Cars[CurrentCarId].Price.ToString()}</color>";
            }
            else if (LanguageManager.instance.CurLanguage == 3)
            {
                PurchaseButtonText.text = $"Kauf <color=#FFBF03>${GameSettingsInstanceOrg.instance.Cars[CurrentCarId].Price.ToString()}</color>";
            }
            PurchaseButtonImage.color = new Color32(43, 255, 36, 255);
            ColorPalet.SetActive(false);
        }

        Body = null;
        Taxi_Logo = null;
        // Takes the material from the last direct child whose name contains "body" in any case.
        // Taxi_Logo must exist as a direct child whenever such a body is found, or Find returns
        // null and the lookup throws.
        for (int a = 0; a < CarModels[CurrentCarId].childCount; a++)
        {
            if (CarModels[CurrentCarId].transform.GetChild(a).gameObject.name.ToLower().Contains("body"))
            {
                Body = CarModels[CurrentCarId].transform.GetChild(a).GetComponent<MeshRenderer>().material;
                Taxi_Logo = CarModels[CurrentCarId].Find("Taxi_Logo").GetComponent<MeshRenderer>().material;
            }
        }

        // Without a body mesh, the method logs and stops before any colour is applied, leaving the
        // specs and button already updated.
        if (Body == null)
        {
            Debug.LogError("HATAAAA");
            return;
        }
        Body.SetColor("_ReflectColor", GameSettingsInstanceOrg.instance.ReflectionColor);
        Body.SetColor("_SpecColor", GameSettingsInstanceOrg.instance.SpecularColor);

        Taxi_Logo.SetColor("_ReflectColor", GameSettingsInstanceOrg.instance.ReflectionColor);
        Taxi_Logo.SetColor("_SpecColor", GameSettingsInstanceOrg.instance.SpecularColor);

        if (purchased == 1)
        {
            string ReadColor = ZPlayerPrefs.GetString("Color_Car" + CurrentCarId);
            // An unset colour reads as an empty string and uses the main colour; a stored name not
            // listed below keeps the white default.
            if (ReadColor.Length > 2)
            {
                Color SelectedColor = new Color32(255, 255, 255, 255);
                switch (ReadColor)
                {
                    case "Color1":
                        SelectedColor = new Color32(255, 255, 255, 255);
                        break;
                    case "Color2":
                        SelectedColor = new Color32(98, 203, 255, 255);
                        break;
                    case "Color3":
                        SelectedColor = new Color32(0, 170, 255, 255);
                        break;
                    case "Color4":
                        SelectedColor = new Color32(255, 201, 82, 255);
                        break;
                    case "Color5":
                        SelectedColor = new Color32(255, 184, 30, 255);
                        break;
                    case "Color6":
                        SelectedColor = new Color32(255, 100, 30, 255);
                        break;
                    case "Color7":
                        SelectedColor = new Color32(0, 255, 214, 255);
                        break;
                    case "Color8":
                        SelectedColor = new Color32(255, 26, 0, 255);
                        break;
                    case "Color9":
                        SelectedColor = new Color32(255, 84, 84, 255);
                        break;
                    case "Color10":
                        SelectedColor = new Color32(83, 255, 0, 255);
                        break;
                    case "Color11":
                        SelectedColor = new Color32(131, 131, 131, 255);
                        break;
                    case "Color12":
                        SelectedColor = new Color32(255, 30, 193, 255);
                        break;
                    default:
                        break;
                }
                Body.SetColor("_Color", SelectedColor);
                Taxi_Logo.SetColor("_Color", SelectedColor);
            }
            else
            {
                // Owned cars without a saved colour, and all unowned cars, show
                // GameSettingsInstanceOrg's main colour.
                Body.SetColor("_Color", GameSettingsInstanceOrg.instance.GetMainColor());
                Taxi_Logo.SetColor("_Color", GameSettingsInstanceOrg.instance.GetMainColor());
            }

        }
        else
        {
            Body.SetColor("_Color", GameSettingsInstanceOrg.instance.GetMainColor());
            Taxi_Logo.SetColor("_Color", GameSettingsInstanceOrg.instance.GetMainColor());
        }

    }

    /// <summary>
    /// Pads short version strings on the right to three digits: "1" becomes 100, "12" becomes 120
    /// and "123" stays 123. Null, empty or longer strings give -1, and a string with non-digits
    /// throws FormatException from int.Parse.
    /// </summary>
    private int ConvertVersionToInt(string _version)
    {
        if (_version == null)
        {
            return -1;
        }
        else if (_version.Length == 1 || _version.Length == 2 || _version.Length == 3)
        {
            if (_version.Length == 1)
            {
                _version = _version + "00";
            }
            else if (_version.Length == 2)
            {
                _version = _version + "0";
            }
            return int.Parse(_version);

        }
        else
        {
            return -1;
        }
    }

    #region MainMenu 
    /// <summary>
    /// The garage content is built before the fade starts, so the model is already in place when
    /// the panel becomes visible.
    /// </summary>
    private IEnumerator OpenGarage()
    {
        GarageArea_CG.alpha = 0;
        MainArea_CG.alpha = 1;
        GarageArea_CG.gameObject.SetActive(true);
        GarageModel.SetActive(true);
        Garage_GetFeaturesOfCar(ZPlayerPrefs.GetInt("SelectedCar", 0, true));

        float _desiredSpeed = 2F;
        // Here the speed is a flat 2 alpha per second, so the fade takes half a second at any
        // frame rate.
        float _speed = _desiredSpeed;

        float _alpha = 0F;

        while (_alpha != 1F)
        {
            _alpha = Mathf.MoveTowards(_alpha, 1F, Time.deltaTime * _speed);

            GarageArea_CG.alpha = _alpha;
            MainArea_CG.alpha = 1F - _alpha;

            yield return null;
        }

        MainArea_CG.gameObject.SetActive(false);
    }

    /// <summary>
    /// Fades the main panel back in and then hides the garage. The speed uses the same first-frame
    /// formula as the scene loaders, about half a second at 60 fps.
    /// </summary>
    private IEnumerator CloseGarage()
    {
        GarageArea_CG.alpha = 1;
        MainArea_CG.alpha = 0;
        MainArea_CG.gameObject.SetActive(true);


        float _desiredSpeed = 2F;
        float _speed = 60 * _desiredSpeed / (1F / Time.deltaTime);

        float _alpha = 0F;

        // The loop also ends if something else has already driven the garage alpha to 0.
        while (_alpha != 1F && GarageArea_CG.alpha != 0)
        {
            _alpha = Mathf.MoveTowards(_alpha, 1F, Time.deltaTime * _speed);

            MainArea_CG.alpha = _alpha;
            GarageArea_CG.alpha = 1F - _alpha;

            yield return null;
        }

        GarageModel.SetActive(false);
        GarageArea_CG.gameObject.SetActive(false);
    }
    #endregion

    #region PlayGame
    /// <summary>
    /// Career loader: it fades to the loading screen, then loads "PlayScenes" in the background and
    /// shows its progress on the bar.
    /// </summary>
    private IEnumerator PlayGame()
    {
        float _desiredSpeed = 2F;
        float _speed = 60 * _desiredSpeed / (1F / Time.deltaTime);

        Loading.alpha = 0;
        Main.alpha = 1;
        Main_Obstacle.SetActive(true);
        Loading.gameObject.SetActive(true);
        Loading_Value.fillAmount = 0;

        float _alpha = 0F;

        while (_alpha != 1F)
        {
            _alpha = Mathf.MoveTowards(_alpha, 1F, Time.deltaTime * _speed);

            Loading.alpha = _alpha;
            Main.alpha = 1F - _alpha;

            yield return null;
        }

        Main.gameObject.SetActive(false);

        AsyncOperation ao = SceneManager.LoadSceneAsync("PlayScenes");
        ao.allowSceneActivation = false;

        while (!ao.isDone)
        {

            float progress = Mathf.Clamp01(ao.progress / 0.9f);
            Loading_Value.fillAmount = progress;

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

    /// <summary>
    /// Same fade and load sequence as PlayGame, for the "PlayScenesFree" scene.
    /// </summary>
    private IEnumerator PlayFreeGame()
    {
        float _desiredSpeed = 2F;
        float _speed = 60 * _desiredSpeed / (1F / Time.deltaTime);

        Loading.alpha = 0;
        Main.alpha = 1;
        Main_Obstacle.SetActive(true);
        Loading.gameObject.SetActive(true);
        Loading_Value.fillAmount = 0;

        float _alpha = 0F;

        while (_alpha != 1F)
        {
            _alpha = Mathf.MoveTowards(_alpha, 1F, Time.deltaTime * _speed);

            Loading.alpha = _alpha;
            Main.alpha = 1F - _alpha;

            yield return null;
        }

        Main.gameObject.SetActive(false);

        AsyncOperation ao = SceneManager.LoadSceneAsync("PlayScenesFree");
        ao.allowSceneActivation = false;

        while (!ao.isDone)
        {

            float progress = Mathf.Clamp01(ao.progress / 0.9f);
            Loading_Value.fillAmount = progress;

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

    /// <summary>
    /// Same fade and load sequence as PlayGame, for the "PlayScenesChallance" scene.
    /// </summary>
    private IEnumerator PlayChallanceGame()
    {
        float _desiredSpeed = 2F;
        float _speed = 60 * _desiredSpeed / (1F / Time.deltaTime);

        Loading.alpha = 0;
        Main.alpha = 1;
        Main_Obstacle.SetActive(true);
        Loading.gameObject.SetActive(true);
        Loading_Value.fillAmount = 0;

        float _alpha = 0F;

        while (_alpha != 1F)
        {
            _alpha = Mathf.MoveTowards(_alpha, 1F, Time.deltaTime * _speed);

            Loading.alpha = _alpha;
            Main.alpha = 1F - _alpha;

            yield return null;
        }

        Main.gameObject.SetActive(false);

        AsyncOperation ao = SceneManager.LoadSceneAsync("PlayScenesChallance");
        ao.allowSceneActivation = false;

        while (!ao.isDone)
        {

            float progress = Mathf.Clamp01(ao.progress / 0.9f);
            Loading_Value.fillAmount = progress;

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
    #endregion

    #region Stats
    /// <summary>
    /// Formats the saved totals for the stats dialog. Only the customer line is translated for
    /// Russian and German; the other two lines stay in English there.
    /// </summary>
    void StatsProperties()
    {
        int PlayTimeReal = ZPlayerPrefs.GetInt("TotalPlayTime");
        // Splits the saved seconds into h:m:s; for example, 3725 gives 01:02:05. Hours are not
        // capped, so 100 or more hours prints three digits.
        int hours = PlayTimeReal / 3600;
        int mins = PlayTimeReal % 3600 / 60;
        int sec = PlayTimeReal % 3600 % 60;
        string PlayTime = hours.ToString("00") + ":" + mins.ToString("00") + ":" + sec.ToString("00");


        if (LanguageManager.instance.CurLanguage == 0)
        {
            Stats_TotalCustomerText.text = $"Total Customer : <color=yellow>{ZPlayerPrefs.GetInt("TotalCustomer")}</color>";
            // "0000.00" pads to four integer digits and two decimals; for example, 12.5 shows as
            // 0012.50.
            Stats_TotalDrivingDistanceText.text = $"Total Driving Distance : <color=yellow>{ZPlayerPrefs.GetFloat("TotalDrivingDis").ToString("0000.00")} KM</color>";
            Stats_TotalPlayTimeText.text = $"Total Play Time : <color=yellow>{PlayTime}</color>";
        }
        else if (LanguageManager.instance.CurLanguage == 1)
        {
            Stats_TotalCustomerText.text = $"Toplam Müşteri : <color=yellow>{ZPlayerPrefs.GetInt("TotalCustomer")}</color>";
            Stats_TotalDrivingDistanceText.text = $"Toplam Sürüş : <color=yellow>{ZPlayerPrefs.GetFloat("TotalDrivingDis").ToString("0000.00")} KM</color>";
            Stats_TotalPlayTimeText.text = $"Toplam Oynama süresi : <color=yellow>{PlayTime}</color>";
        }
        else if (LanguageManager.instance.CurLanguage == 2)
        {
            Stats_TotalCustomerText.text = $"Общий клиент : <color=yellow>{ZPlayerPrefs.GetInt("TotalCustomer")}</color>";
            Stats_TotalDrivingDistanceText.text = $"Total Driving Distance : <color=yellow>{ZPlayerPrefs.GetFloat("TotalDrivingDis").ToString("0000.00")} KM</color>";
            Stats_TotalPlayTimeText.text = $"Total Play Time : <color=yellow>{PlayTime}</color>";
        }
        else if (LanguageManager.instance.CurLanguage == 3)
        {
            Stats_TotalCustomerText.text = $"Gesamtkunden : <color=yellow>{ZPlayerPrefs.GetInt("TotalCustomer")}</color>";
            Stats_TotalDrivingDistanceText.text = $"Total Driving Distance : <color=yellow>{ZPlayerPrefs.GetFloat("TotalDrivingDis").ToString("0000.00")} KM</color>";
            Stats_TotalPlayTimeText.text = $"Total Play Time : <color=yellow>{PlayTime}</color>";
        }
    }
    #endregion

    #region Settings
    /// <summary>
    /// Rebuilds all settings labels from storage and also applies the audio volume, so calling it
    /// after a toggle is enough to make the change take effect.
    /// </summary>
    void SettingsProperties()
    {
        //Sounds
        if (PlayerPrefs.GetInt("sounds") != 1)
        {
            // Green means sound on; red in the other branch means muted.
            Settings_SoundsButtonImage.color = new Color32(57, 255, 41, 255);

            if (LanguageManager.instance.CurLanguage == 0)
            {
                Settings_SoundsButtonText.text = "On";
            }
            else if (LanguageManager.instance.CurLanguage == 1)
            {
                Settings_SoundsButtonText.text = "Açık";
            }
            else if (LanguageManager.instance.CurLanguage == 2)
            {
                Settings_SoundsButtonText.text = "Вкл";
            }
            else if (LanguageManager.instance.CurLanguage == 3)
            {
                Settings_SoundsButtonText.text = "An";
            }
        }
        else
        {
            Settings_SoundsButtonImage.color = new Color32(255, 41, 41, 255);
            if (LanguageManager.instance.CurLanguage == 0)
            {
                Settings_SoundsButtonText.text = "Off";
            }
            else if (LanguageManager.instance.CurLanguage == 1)
            {
                Settings_SoundsButtonText.text = "Kapalı";
            }
            else if (LanguageManager.instance.CurLanguage == 2)
            {
                Settings_SoundsButtonText.text = "выкл";
            }
            else if (LanguageManager.instance.CurLanguage == 3)
            {
                Settings_SoundsButtonText.text = "aus";
            }
        }

        if (PlayerPrefs.GetInt("sounds") == 1)
        {
            AudioListener.volume = 0;
        }
        else
        {
            AudioListener.volume = 1;
        }

        //Graphic
        GraphicType Gtype = GameSettingsInstanceOrg.instance.GetGraphicLevel();
        switch (Gtype)
        {
            case GraphicType.Low:
                if (LanguageManager.instance.CurLanguage == 0)
                {
                    Settings_GraphicButtonText.text = "Low";
                }
                else if (LanguageManager.instance.CurLanguage == 1)
                {
                    Settings_GraphicButtonText.text = "Düşük";
                }
                else if (LanguageManager.instance.CurLanguage == 2)
                {
                    Settings_GraphicButtonText.text = "Низкий";
                }
                else if (LanguageManager.instance.CurLanguage == 3)
                {
                    Settings_GraphicButtonText.text = "Niedrig";
                }
                break;
            case GraphicType.Medium:
                if (LanguageManager.instance.CurLanguage == 0)
                {
                    Settings_GraphicButtonText.text = "Medium";
                }
                else if (LanguageManager.instance.CurLanguage == 1)
                {
                    Settings_GraphicButtonText.text = "Orta";
                }
                else if (LanguageManager.instance.CurLanguage == 2)
                {
                    Settings_GraphicButtonText.text = "средний";
                }
                else if (LanguageManager.instance.CurLanguage == 3)
                {
                    Settings_GraphicButtonText.text = "Mittel";
                }
                break;
            case GraphicType.High:
                if (LanguageManager.instance.CurLanguage == 0)
                {
                    Settings_GraphicButtonText.text = "High";
                }
                else if (LanguageManager.instance.CurLanguage == 1)
                {
                    Settings_GraphicButtonText.text = "Yüksek";
                }
                else if (LanguageManager.instance.CurLanguage == 2)
                {
                    Settings_GraphicButtonText.text = "Высокая";
                }
                else if (LanguageManager.instance.CurLanguage == 3)
                {
                    Settings_GraphicButtonText.text = "Hoch";
                }
                break;
        }

        //Language
        int LanguageInt = ZPlayerPrefs.GetInt("language");
        // The label follows the stored code, not CurLanguage; any code other than 1 to 3 shows
        // English.
        if (LanguageInt == 1)
        {
            Settings_LanguageButtonText.text = "Türkçe";
        }
        else if (LanguageInt == 2)
        {
            Settings_LanguageButtonText.text = "Русский";
        }
        else if (LanguageInt == 3)
        {
            Settings_LanguageButtonText.text = "Deutsch";
        }
        else
        {
            Settings_LanguageButtonText.text = "English";
        }
    }

    /// <summary>
    /// Cycles the language 0, 1, 2, 3 and back to 0, saves it, and reapplies every localised text
    /// through LanguageManager. Labels built by this class, such as the garage button, keep the old
    /// language until they are redrawn.
    /// </summary>
    public void Settings_LanguageClick()
    {
        int LanguageInt = ZPlayerPrefs.GetInt("language");
        LanguageInt++;

        if (LanguageInt > 3)
        {
            LanguageInt = 0;
        }

        if (LanguageInt == 1)
        {
            Settings_LanguageButtonText.text = "Türkçe";
        }
        else if (LanguageInt == 2)
        {
            Settings_LanguageButtonText.text = "Русский";
        }
        else if (LanguageInt == 3)
        {
            Settings_LanguageButtonText.text = "Deutsch";
        }
        else
        {
            Settings_LanguageButtonText.text = "English";
        }
        ZPlayerPrefs.SetInt("language", LanguageInt);

        LanguageManager.instance.CurLanguage = LanguageInt;
        LanguageManager.instance.SetTexts(true);
    }
    #endregion

    #region Diaglogs
    /// <summary>
    /// Scales a dialog in or out at 13 units per second. MoveTowards limits distance along the
    /// vector, so zero to one, a length of about 1.73, takes roughly 0.13 seconds. Closing starts
    /// from full scale even if an opening animation is still running.
    /// </summary>
    private IEnumerator OpenCloseDiaglog(Transform t, bool status)
    {
        float _desiredSpeed = 13F;
        float _speed = _desiredSpeed;

        if (status)
        {
            t.localScale = Vector3.zero;
            t.gameObject.SetActive(true);
            while (t.localScale != Vector3.one)
            {
                t.localScale = Vector3.MoveTowards(t.localScale, Vector3.one, Time.deltaTime * _speed);
                yield return null;
            }
        }
        else
        {
            t.localScale = Vector3.one;
            while (t.localScale != Vector3.zero)
            {
                t.localScale = Vector3.MoveTowards(t.localScale, Vector3.zero, Time.deltaTime * _speed);
                yield return null;
            }
            // Deactivated only after the scale reaches zero, so the shrink stays visible until it
            // ends.
            t.gameObject.SetActive(false);
        }
    }
    #endregion
}
