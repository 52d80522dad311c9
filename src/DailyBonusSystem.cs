/*
 * Pays a daily login reward on a seven-day ladder of cash amounts. Start reads the last claim time
 * and day index from ZPlayerPrefs and hides the panel if under 24 hours have passed. Otherwise it
 * picks the next day, or day 1 after a gap over 48 hours or after day 7, pays it through AddCash,
 * ticks the days reached, and saves the new time and index. The static isShowed flag is set only
 * after a payout, so an early return leaves the check to run again on the next load.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Globalization;

public class DailyBonusSystem : MonoBehaviour
{
#region Variables
    [Space]
    public GameObject DailyBonusObject;

    public Text Day1_Price;
    public GameObject Day1_Tick;

    public Text Day2_Price;
    public GameObject Day2_Tick;

    public Text Day3_Price;
    public GameObject Day3_Tick;

    public Text Day4_Price;
    public GameObject Day4_Tick;

    public Text Day5_Price;
    public GameObject Day5_Tick;

    public Text Day6_Price;
    public GameObject Day6_Tick;

    public Text Day7_Price;
    public GameObject Day7_Tick;

    private int CurDay = -1;
    /// <summary>
    /// Cash paid for each day of the ladder: 200 up to 800 in steps of 100 by default. The
    /// Inspector can override these, and the labels are built from them.
    /// </summary>
    public int Day1_Price_ = 200;
    public int Day2_Price_ = 300;
    public int Day3_Price_ = 400;
    public int Day4_Price_ = 500;

    public int Day5_Price_ = 600;
    public int Day6_Price_ = 700;
    public int Day7_Price_ = 800;

    /// <summary>
    /// Being static, the flag survives scene reloads but starts false again whenever the app
    /// restarts.
    /// </summary>
    public static bool isShowed = false;

    #endregion

    #region Main Things
    public void DailyEnable()
    {
        DailyBonusObject.SetActive(true);
    }

    void Start()
    {
        if (!isShowed)
        {

            int CurrentDay = 0;

            // All ticks are cleared first so that SetActiveTicks only has to turn on the days
            // reached.
            Day1_Tick.SetActive(false);
            Day2_Tick.SetActive(false);
            Day3_Tick.SetActive(false);
            Day4_Tick.SetActive(false);
            Day5_Tick.SetActive(false);
            Day6_Tick.SetActive(false);
            Day7_Tick.SetActive(false);

            Day1_Price.text = "$" + Day1_Price_.ToString();
            Day2_Price.text = "$" + Day2_Price_.ToString();
            Day3_Price.text = "$" + Day3_Price_.ToString();
            Day4_Price.text = "$" + Day4_Price_.ToString();
            Day5_Price.text = "$" + Day5_Price_.ToString();
            Day6_Price.text = "$" + Day6_Price_.ToString();
            Day7_Price.text = "$" + Day7_Price_.ToString();

            string AlreadyGift = ZPlayerPrefs.GetString("dailyDate", "");

            bool alreadyPaid = false;


            // A missing or one-character stored date counts as a first claim and pays day 1, 200
            // by default.
            if (AlreadyGift.Length <= 1)
            {
                AddCash(1);
                CurrentDay = 1;
            }

            else
            {
                // The parse format matches the one used when saving below. A stored string in any
                // other shape makes ParseExact throw a FormatException.
                DateTime AlreadyGiftDate = DateTime.ParseExact(AlreadyGift, "dd.MM.yyyy HH.mm.ss", CultureInfo.InvariantCulture);
                int lastDay = ZPlayerPrefs.GetInt("dailyDateDayIndex");

                // Example: a claim made 20 hours ago hides the panel, pays nothing and saves
                // nothing.
                if ((DateTime.Now - AlreadyGiftDate).TotalHours < 24)
                {
                    DailyBonusObject.SetActive(false);
                    return;
                }

                // Gaps from 24 to 48 hours continue the streak. Exactly 48 is not over 48, so it
                // continues too, while a 50-hour gap restarts at day 1.
                if ((DateTime.Now - AlreadyGiftDate).TotalHours > 48)
                {
                    CurrentDay = 1;
                    AddCash(1);
                    alreadyPaid = true;
                }

                // After day 7 the cycle starts over at day 1. alreadyPaid keeps this from paying
                // twice when the 48-hour reset already ran.
                if (lastDay == 7 && !alreadyPaid)
                {
                    CurrentDay = 1;
                    AddCash(1);
                    alreadyPaid = true;
                }


                // The next day in sequence: lastDay = 3 gives day 4 and pays Day4_Price_ (500).
                if (!alreadyPaid)
                {
                    // A lastDay of 0 from a missing key gives day 1 and pays 200. A lastDay of 8
                    // or more gives a day with no AddCash case or tick branch, so nothing is paid
                    // and all ticks stay off.
                    CurrentDay = lastDay + 1;
                    AddCash(CurrentDay);
                }

            }

            SetActiveTicks(CurrentDay);


            AlreadyGift = System.DateTime.Now.ToString("dd.MM.yyyy HH.mm.ss", CultureInfo.InvariantCulture);

            ZPlayerPrefs.SetString("dailyDate", AlreadyGift);
            // This index becomes lastDay on the next claim.
            ZPlayerPrefs.SetInt("dailyDateDayIndex", CurrentDay);

            isShowed = true;
        }

        else
        {
            DailyBonusObject.SetActive(false);
            CurDay = -1;
        }
    }

    /// <summary>
    /// Only hides the panel, since the reward was already paid in Start.
    /// </summary>
    public void OkButton()
    {
        DailyBonusObject.SetActive(false);
    }

    /// <summary>
    /// Turns on ticks 1 through _day and turns off the rest. A value outside 1 to 7 matches no
    /// branch and leaves the ticks as they are.
    /// </summary>
    public void SetActiveTicks(int _day)
    {
        if (_day == 1)
        {
            Day1_Tick.SetActive(true);
            Day2_Tick.SetActive(false); Day3_Tick.SetActive(false);
            Day4_Tick.SetActive(false); Day5_Tick.SetActive(false);
            Day6_Tick.SetActive(false); Day7_Tick.SetActive(false);
        }

        else if (_day == 2)
        {
            Day1_Tick.SetActive(true); Day2_Tick.SetActive(true);
            Day3_Tick.SetActive(false); Day4_Tick.SetActive(false);
            Day5_Tick.SetActive(false); Day6_Tick.SetActive(false);
            Day7_Tick.SetActive(false);
        }

        else if (_day == 3)
        {
            Day1_Tick.SetActive(true); Day2_Tick.SetActive(true);
            Day3_Tick.SetActive(true); Day4_Tick.SetActive(false);
            Day5_Tick.SetActive(false); Day6_Tick.SetActive(false);
            Day7_Tick.SetActive(false);
        }

        else if (_day == 4)
        {
            Day1_Tick.SetActive(true); Day2_Tick.SetActive(true);
            Day3_Tick.SetActive(true); Day4_Tick.SetActive(true);
            Day5_Tick.SetActive(false); Day6_Tick.SetActive(false);
            Day7_Tick.SetActive(false);
        }

        else if (_day == 5)
        {
            Day1_Tick.SetActive(true); Day2_Tick.SetActive(true);
            Day3_Tick.SetActive(true); Day4_Tick.SetActive(true);
            Day5_Tick.SetActive(true); Day6_Tick.SetActive(false);
            Day7_Tick.SetActive(false);
        }

        else if (_day == 6)
        {
            Day1_Tick.SetActive(true); Day2_Tick.SetActive(true);
            Day3_Tick.SetActive(true); Day4_Tick.SetActive(true);
            Day5_Tick.SetActive(true); Day6_Tick.SetActive(true);
            Day7_Tick.SetActive(false);
        }

        else if (_day == 7)
        {
            Day1_Tick.SetActive(true); Day2_Tick.SetActive(true);
            Day3_Tick.SetActive(true); Day4_Tick.SetActive(true);
            Day5_Tick.SetActive(true); Day6_Tick.SetActive(true);
            Day7_Tick.SetActive(true);
        }
    }
#endregion

#region Bonuses

    /// <summary>
    /// Adds the day's price to the ZPlayerPrefs "Cash" key, then refreshes the menu display, which
    /// needs MainMenuManager.instance to exist. A day outside 1 to 7 adds nothing but still
    /// triggers the refresh.
    /// </summary>
    void AddCash(int _day)
    {
        switch (_day)
        {
            case 1:
                ZPlayerPrefs.SetInt("Cash", ZPlayerPrefs.GetInt("Cash") + Day1_Price_);

                break;

            case 2:
                ZPlayerPrefs.SetInt("Cash", ZPlayerPrefs.GetInt("Cash") + Day2_Price_);

                break;

            case 3:
                ZPlayerPrefs.SetInt("Cash", ZPlayerPrefs.GetInt("Cash") + Day3_Price_);

                break;

            case 4:
                ZPlayerPrefs.SetInt("Cash", ZPlayerPrefs.GetInt("Cash") + Day4_Price_);

                break;

            case 5:
                ZPlayerPrefs.SetInt("Cash", ZPlayerPrefs.GetInt("Cash") + Day5_Price_);

                break;

            case 6:
                ZPlayerPrefs.SetInt("Cash", ZPlayerPrefs.GetInt("Cash") + Day6_Price_);

                break;

            case 7:
                ZPlayerPrefs.SetInt("Cash", ZPlayerPrefs.GetInt("Cash") + Day7_Price_);

                break;
        }
        MainMenuManager.instance.RefreshCash();
    }
    #endregion
}
