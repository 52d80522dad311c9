/*
 * Tracks one chapter's goal during a drive and ends the chapter once. Awake loads the goal values
 * that ChapterSelect saved, and Start uses the saved chapter number and mode flag to pick one mode
 * and show its panels. Update reads the counters from prefs every frame, refreshes the texts and
 * checks for a win or a loss. FinalGame records the outcome, stops further checks and shows the
 * result panel five seconds later. MainMenu advances the saved "ChChanc" index only after a win.
 */
using UnityEngine;
using UnityEngine.UI;
/**
 * RcTipe
 */
public class Chaptter : MonoBehaviour {
    public static Chaptter instance = null;
    #region RcTipe Bools
    #region ChapterBool
    public bool RcTipeStandart;
    public bool RcTipeTimeTrail;
    public bool RcTipeRedLight;
    public bool RcTipeCrash;
    public bool RcTipeXp;
    public bool RcTipeCash;
    public bool RcTipeChallance;
    /// <summary>
    /// Set true only by a goal match in Update and false by a loss, then read by FinalGame and
    /// MainMenu.
    /// </summary>
    public static bool Result;
    #endregion
    #endregion
    #region RcTipeDegiskenleri
    /// <summary>
    /// Current customer count, read each frame from "PlayerMusteriSayi"; the customer-count modes
    /// win when it equals StandartCheck.
    /// </summary>
    public int Standart;
    public int TimeTrail;
    public int RedLight;
    public int Crash;
    public int Xp;
    public float Cash;
    public int Challance;
    #endregion
    #region RcTipeDegiskenleriCheckDegerler
    public int StandartCheck;
    /// <summary>
    /// Seconds left in a time trial; Update lowers it by each frame's delta time.
    /// </summary>
    public float TimeTrailCheck;
    public int RedLightCheck;
    public int CrashCheck;
    public int XpCheck;
    public int CashCheck;
    public int ChallanceCheck;
    #endregion

    public int PlayerCustom;
    public int PlayerCustomMenu;
    /// <summary>
    /// Starts at 1, so the result methods pause time only if it is set to 0.
    /// </summary>
    private float GameTimer = 1f;
    int totalKM;
    int TotalTimer;
    int CustomerCount;

    int MissionCompleteInt;
    bool isFinalGame;

    public int GarageChapter;
    void Awake()
    {
        instance = null;
        instance = this;
        // Zeroes the customer counter before it is read back below, so each chapter counts from 0.
        PlayerPrefs.SetInt("PlayerMusteriSayi", 0);
        GarageChapter = PlayerPrefs.GetInt("ChChanc");
        Result = false;

        // Goals come from the keys ChapterSelect wrote before the garage opened; a key that was
        // never written reads as 0.
        TimeTrailCheck = PlayerPrefs.GetFloat("TimeTrailCheckInt");
        Standart = PlayerPrefs.GetInt("PlayerMusteriSayi");
        StandartCheck = PlayerPrefs.GetInt("StandartCheckInt");
        RedLightCheck = PlayerPrefs.GetInt("RedLightCheckInt");
        CrashCheck = PlayerPrefs.GetInt("CrashCheckInt");
        XpCheck = PlayerPrefs.GetInt("XpCheckInt");
        CashCheck = PlayerPrefs.GetInt("CashCheckInt");
        ChallanceCheck = PlayerPrefs.GetInt("ChallanceCheckInt");
    }

    /// <summary>
    /// Sets at most one mode flag, and only when the chapter number and that mode's flag pref
    /// agree; chapter 0 or an unknown number leaves all flags false, and Update then checks
    /// nothing.
    /// </summary>
    void Start()
    {
        //Chapter için
        if (PlayerPrefs.GetInt("Chapter") == 1)
        {
            if (PlayerPrefs.GetInt("RcTipeStandart") == 1)
            {
                
                ChapterButton.instance.StandartPanel.SetActive(true);
                Debug.Log("Chapter1 isleyir");
                RcTipeStandart = true;
            }
        }
        else if (PlayerPrefs.GetInt("Chapter") == 2)
        {
            if (PlayerPrefs.GetInt("RcTipeTimeTrail") == 1)
            {
                // Time trials show the customer panel too, since they are also won on the customer
                // count.
                ChapterButton.instance.StandartPanel.SetActive(true);
                ChapterButton.instance.TimeTrailPanel.SetActive(true);
                ChapterButton.instance.TimeTrailPanel.SetActive(true);
                RcTipeTimeTrail = true;
            }
        }
        else if (PlayerPrefs.GetInt("Chapter") == 3)
        {
            if (PlayerPrefs.GetInt("RcTipeRedLight") == 1)
            {
                ChapterButton.instance.StandartPanel.SetActive(true);
                ChapterButton.instance.RedLightPanel.SetActive(true);
                RcTipeRedLight = true;
            }
        }
        else if (PlayerPrefs.GetInt("Chapter") == 4)
        {
            if (PlayerPrefs.GetInt("RcTipeCrash") == 1)
            {
                ChapterButton.instance.StandartPanel.SetActive(true);
                ChapterButton.instance.CrashPanel.SetActive(true);
                RcTipeCrash = true;
            }
        }
        else if (PlayerPrefs.GetInt("Chapter") == 5)
        {
            if (PlayerPrefs.GetInt("RcTipeXp") == 1)
            {
                ChapterButton.instance.StandartPanel.SetActive(true);
                ChapterButton.instance.RcTipeXpPanel.SetActive(true);
                RcTipeXp = true;
            }
        }
        else if (PlayerPrefs.GetInt("Chapter") == 6)
        {
            if (PlayerPrefs.GetInt("RcTipeCash") == 1)
            {
                ChapterButton.instance.StandartPanel.SetActive(true);
                ChapterButton.instance.RcTipeCashPanel.SetActive(true);
                RcTipeCash = true;
            }
        }
        else if (PlayerPrefs.GetInt("Chapter") == 7)
        {
            if (PlayerPrefs.GetInt("RcTipeChallance") == 1)
            {
                // Challenge mode turns on no panel, and its branch in Update has no checks.
                RcTipeChallance = true;
            }
        }
        }

    /// <summary>
    /// Advances the saved "ChChanc" index with no win check; with GarageChapter 2 it stores 3.
    /// </summary>
    public void VideoAds()
    {
        GarageChapter++;
        PlayerPrefs.SetInt("ChChanc",GarageChapter);
    }
    public void MainMenu()
    {
        // Result is static; Awake clears it, so only this chapter's outcome counts.
        if(Result)
        {
            // GarageChapter was read in Awake, so a win stores one past the index it had at scene
            // load.
            GarageChapter++;
            PlayerPrefs.SetInt("ChChanc",GarageChapter);
        }
        else
        {
            
        }
    }

    private void MissonComplete()
    {
        // Pauses the game only when GameTimer is 0; otherwise time keeps running behind the panel.
        if (GameTimer == 0f)
        {
            Time.timeScale = 0;
        }

        Debug.Log("ChapterFakoEnable");
        ChapterButton.instance.FinialPanel.SetActive(true);
        ChapterButton.instance.Complete.SetActive(true);
        ChapterButton.instance.Chapter_Status.text = "Mission Complete";
    }
    private void MissonFailed()
    {
        if (GameTimer == 0f)
        {
            Time.timeScale = 0;
        }
        Debug.Log("ChapterFakoEnable");
        ChapterButton.instance.FinialPanel.SetActive(true);
        ChapterButton.instance.Chapter_Status.text = "Mission Failed";
        ChapterButton.instance.Failed.SetActive(true);

    }
    /// <summary>
    /// Decides the chapter once: after this, Update checks no goal again.
    /// </summary>
    private void FinalGame()
    {
        isFinalGame = true;
        if (Result)
        {
            // Invoke waits 5 seconds of scaled game time before showing the result panel.
            Invoke("MissonComplete",5f);
        }
        else
        {
            Invoke("MissonFailed",5f);
        }
    }
    /// <summary>
    /// Re-reads the goal keys every frame so any change to them during the drive shows at once; the
    /// if-else chain means only the first flag that is set gets checked.
    /// </summary>
    void Update()
    {
       // After FinalGame this returns at once, so neither the texts nor the timer change again.
       if (isFinalGame) return;
       Standart=PlayerPrefs.GetInt("PlayerMusteriSayi");
       StandartCheck = PlayerPrefs.GetInt("StandartCheckInt");
       RedLightCheck = PlayerPrefs.GetInt("RedLightCheckInt");
       CrashCheck = PlayerPrefs.GetInt("CrashCheckInt");
       XpCheck = PlayerPrefs.GetInt("XpCheckInt");
       CashCheck = PlayerPrefs.GetInt("CashCheckInt");
       ChallanceCheck = PlayerPrefs.GetInt("ChallanceCheckInt");

        if (RcTipeStandart)
        {
            ChapterButton.instance.StandartPanelText.text = Standart.ToString();
            ChapterButton.instance.StandartPanelCheckText.text = StandartCheck.ToString();
            // Exact equality: with StandartCheck 5, the chapter is won on the frame the count
            // becomes 5. If StandartCheckInt is 0, the count starts at 0 and the first frame
            // already wins.
            if (Standart == StandartCheck)
            {
                Debug.Log("RcTipeStandart Islyeir");
                Result = true;
                FinalGame();
                // Clears the stored goal once won; ChapterSel writes it again before the next
                // chapter of a customer-count mode.
                PlayerPrefs.SetInt("StandartCheckInt",0);
            }
        }
        else if (RcTipeTimeTrail)
        {


            // Counts down from the saved seconds; the time-out test below runs only when the count
            // does not match, so a match on the last frame still wins.
            TimeTrailCheck -= Time.deltaTime;
            // Splits the remaining seconds: 125.7 gives sec 5 and min 2, shown as "2M : 5S".
            int sec = (int)(TimeTrailCheck % 60);
            int min = (int)(TimeTrailCheck / 60) % 60;
            int hour = (int)(TimeTrailCheck / 3600) % 24;

            // The format reads only arguments 1 and 2, so hour is passed but never shown.
            string timeText = string.Format("{1:0}M : {2:0}S",
                                                hour,
                                                min,
                                                sec);

            ChapterButton.instance.TimeTrailPanelText.text = timeText;
            ChapterButton.instance.StandartPanelCheckText.text = StandartCheck.ToString();
            ChapterButton.instance.StandartPanelText.text = Standart.ToString();

            Debug.Log("RcTipeTimeTrail");
            if (Standart == StandartCheck)
            {
                Result = true;
                FinalGame();
                PlayerPrefs.SetInt("StandartCheckInt", 0);
            }
            else if (TimeTrailCheck <= 0)
            {
                Result = false;
                FinalGame();
            }
        }
        else if (RcTipeRedLight)
        {
            ChapterButton.instance.StandartPanelCheckText.text = StandartCheck.ToString();
            ChapterButton.instance.StandartPanelText.text = Standart.ToString();
            ChapterButton.instance.RedLightPanelText.text = RedLight.ToString();
            ChapterButton.instance.RedLightPanelCheckText.text = RedLightCheck.ToString();
            // A customer-count match is tested first; only otherwise does reaching RedLightCheck
            // end the chapter as lost.
            if (Standart == StandartCheck)
            {
                Debug.Log("Result true");
                Result = true;
                FinalGame();
                PlayerPrefs.SetInt("StandartCheckInt", 0);
            }
            else if (RedLight == RedLightCheck)
            {
                Result = false;
                FinalGame();
            }
        }
        else if (RcTipeCrash)
        {
            ChapterButton.instance.StandartPanelCheckText.text = StandartCheck.ToString();
            ChapterButton.instance.StandartPanelText.text = Standart.ToString();
            ChapterButton.instance.CrashPanelText.text = Crash.ToString();
            ChapterButton.instance.CrashPanelCheckText.text = CrashCheck.ToString();
            // Same order as the red-light mode: the customer goal wins, and reaching CrashCheck
            // loses.
            if (Standart == StandartCheck)
            {
                Debug.Log("ResultTrue");
                Result = true;
                FinalGame();
                PlayerPrefs.SetInt("StandartCheckInt",0);
            }
            else if(Crash == CrashCheck)
            {
                Debug.Log("Result False");
                Result = false;
                FinalGame();
            }
        }
        else if (RcTipeXp)
        {
            // XP and cash modes have no customer goal, so the goal text shows "X" instead of a
            // number.
            ChapterButton.instance.StandartPanelCheckText.text = "X";
            ChapterButton.instance.StandartPanelText.text = Standart.ToString();
            ChapterButton.instance.RcTipeXpPanelText.text = "XP" + Xp.ToString();
            ChapterButton.instance.RcTipeXpPanelCheckText.text = "XP" + XpCheck.ToString();
            // Won once Xp reaches XpCheck or more; this mode has no losing case here, so the
            // chapter runs until the goal is met.
            if (Xp >= XpCheck || Xp == XpCheck)
            {
                Debug.Log("ResultTrue");
                Result = true;
                FinalGame();
                PlayerPrefs.SetInt("StandartCheckInt", 0);
            }
        }
        else if (RcTipeCash)
        {
            ChapterButton.instance.StandartPanelCheckText.text = "X";
            ChapterButton.instance.StandartPanelText.text = Standart.ToString();
            ChapterButton.instance.RcTipeCashPanelText.text = "$" + Cash.ToString();
            ChapterButton.instance.RcTipeCashPanelCheckText.text = "$" + CashCheck.ToString();
            // Cash is a float compared with the int goal: with CashCheck 50, a Cash of 50.0 or
            // more wins.
            if (Cash >= CashCheck || Cash == CashCheck)
            {
                Result = true;
                FinalGame();
                PlayerPrefs.SetInt("StandartCheckInt", 0);
            }
        }
        else if (RcTipeChallance)
        {

        }
    }
}
