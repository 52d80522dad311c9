/*
 * Applies the reward for a named UI event. ButtonEvents switches on the string, records a one-time
 * pack flag in PlayerPrefs, then adds cash or XP, unlocks a car or opens an external page.
 * Balances, XP and car ownership are kept through ZPlayerPrefs. After changing cash or XP it calls
 * MainMenuManager.instance.RefreshCash or XpRefresh so the menu shows the new value. Teklfiler
 * reads these pack flags in Start to hide offers already taken. An unknown string falls to the
 * default case and changes nothing.
 */
using System.Collections.Generic;
using UnityEngine;

public class RewaredPack : MonoBehaviour
	{
		/// <summary>
		/// A per-instance counter that starts at 0 whenever the component is created; only the
		/// RewardedVideo4 case uses it.
		/// </summary>
		private int social;

	public  void ButtonEvents(string EVENT)
	{
		 switch(EVENT)
        {
			// The first three video cases only store which video pack was reached in
			// RewardedVideoPack; nothing is credited.
			case "RewardedVideo1":
				PlayerPrefs.SetInt("RewardedVideoPack", 1);
				break;
			case "RewardedVideo2":
				PlayerPrefs.SetInt("RewardedVideoPack", 2);
				break;
			case "RewardedVideo3":
				PlayerPrefs.SetInt("RewardedVideoPack", 3);
				break;
			case "RewardedVideo4":
				// All four social keys get the same incremented count, for example 1 on the first
				// call for this instance. The single social cases below set them to 3 instead.
				social += 1;
				PlayerPrefs.SetInt("RewardedVideoPack", 4);
				PlayerPrefs.SetInt("NewSocialFBPage", social);
				PlayerPrefs.SetInt("NewSocialIntagr", social);
				PlayerPrefs.SetInt("NewSocialFbGroup", social);
				PlayerPrefs.SetInt("NewSocialYoutube", social);
				break;
			
			case "RateTheGame":
				PlayerPrefs.SetInt("RateTheGamePack", 1);
				Application.OpenURL("market://details?id=" + Application.identifier);
				ZPlayerPrefs.SetInt("Cash", ZPlayerPrefs.GetInt("Cash") + 1000);
				MainMenuManager.instance.RefreshCash();
				// Unlocks the lowest-numbered car from 1 to 9 whose PurchasedCarN is still 0. For
				// example, with cars 1 and 2 owned it sets PurchasedCar3; with all nine owned no
				// car is added. The 0d comparisons convert the int to double and give the same
				// result.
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
				else if (ZPlayerPrefs.GetInt("PurchasedCar6") == 0d)
				{
					ZPlayerPrefs.SetInt("PurchasedCar6", 1);
				}
				else if (ZPlayerPrefs.GetInt("PurchasedCar7") == 0d)
				{
					ZPlayerPrefs.SetInt("PurchasedCar7", 1);
				}
				else if (ZPlayerPrefs.GetInt("PurchasedCar8") == 0d)
				{
					ZPlayerPrefs.SetInt("PurchasedCar8", 1);
				}
				else if (ZPlayerPrefs.GetInt("PurchasedCar9") == 0d)
				{
					ZPlayerPrefs.SetInt("PurchasedCar9", 1);
				}
				// Ratebtn is set whether or not a car was unlocked.
				ZPlayerPrefs.SetInt("Ratebtn", 1);
				break;
			// The four social cases share one shape. Each marks its social key as 3, sets its pack
			// flag, adds cash (300, 350, 400 or 450), opens a page and refreshes the cash display.
			case "Facebook":
				PlayerPrefs.SetInt("facebookPack", 1);
				PlayerPrefs.SetInt("NewSocialFBPage", 3);
				ZPlayerPrefs.SetInt("Cash", ZPlayerPrefs.GetInt("Cash") + 300);
                Application.OpenURL("http://www.facebook.com/ExampleGamePage/");
				MainMenuManager.instance.RefreshCash();
				break;
				
			case "Intagram":
				PlayerPrefs.SetInt("NewSocialIntagr", 3);
				PlayerPrefs.SetInt("IntagramPack", 1);
				ZPlayerPrefs.SetInt("Cash", ZPlayerPrefs.GetInt("Cash") + 350);
				Application.OpenURL("http://www.instagram.com/examplegames/");
				MainMenuManager.instance.RefreshCash();
				break;
				
			case "Youtube":
				PlayerPrefs.SetInt("NewSocialYoutube", 3);
				PlayerPrefs.SetInt("youtubePack", 1);
				ZPlayerPrefs.SetInt("Cash", ZPlayerPrefs.GetInt("Cash") + 400);
				Application.OpenURL("http://www.youtube.com/channel/EXAMPLE_CHANNEL_ID");
				MainMenuManager.instance.RefreshCash();
                break;

			case "FBGroup":
				PlayerPrefs.SetInt("NewSocialFbGroup", 3);
				PlayerPrefs.SetInt("FBGroupPack", 1);
				ZPlayerPrefs.SetInt("Cash", ZPlayerPrefs.GetInt("Cash") + 450);
				Application.OpenURL("http://www.facebook.com/groups/ExampleGamesGroup/");
				MainMenuManager.instance.RefreshCash();
                break;

			case "RewaredFreeCash":
				PlayerPrefs.SetInt("RewaredFreePack", 1);
				ZPlayerPrefs.SetInt("Cash", ZPlayerPrefs.GetInt("Cash") + 4000);
				MainMenuManager.instance.RefreshCash();
				break;
				
			case "RewaredFreeXP":
				PlayerPrefs.SetInt("FreeXPack", 1);
				ZPlayerPrefs.SetInt("XP", ZPlayerPrefs.GetInt("XP") + 1200);
				MainMenuManager.instance.XpRefresh();
				break;

			case "RewaredUnlimitedGame":
				PlayerPrefs.SetInt("UnlimitedGamePack", 1);
				ZPlayerPrefs.SetInt("Cash", ZPlayerPrefs.GetInt("Cash") + 5000);
				MainMenuManager.instance.RefreshCash();
				break;

			// Only sets the flag and hands off to FreeModEnable.instance.FreeModTimed; cash and XP
			// are unchanged here.
			case "RewaredFreeMod":
				PlayerPrefs.SetInt("FreeModPack", 1);
				FreeModEnable.instance.FreeModTimed();
				break;

			case "RewaredFreeCar0":
				PlayerPrefs.SetInt("FreeCar0Pack", 1);
				ZPlayerPrefs.SetInt("XP", ZPlayerPrefs.GetInt("XP") + 10500);
				MainMenuManager.instance.XpRefresh();
				break;

			case "RewaredCashPack0":
				PlayerPrefs.SetInt("CashPack0Pack", 1);
				ZPlayerPrefs.SetInt("Cash", ZPlayerPrefs.GetInt("Cash") + 6000);
				MainMenuManager.instance.RefreshCash();
				break;

			// Uses the same first-free-car search as RateTheGame, but adds no cash, sets no
			// Ratebtn and does no display refresh.
			case "RewaredFreeCar1":
				PlayerPrefs.SetInt("FreeCar1Pack", 1);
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
				else if (ZPlayerPrefs.GetInt("PurchasedCar6") == 0d)
				{
					ZPlayerPrefs.SetInt("PurchasedCar6", 1);
				}
				else if (ZPlayerPrefs.GetInt("PurchasedCar7") == 0d)
				{
					ZPlayerPrefs.SetInt("PurchasedCar7", 1);
				}
				else if (ZPlayerPrefs.GetInt("PurchasedCar8") == 0d)
				{
					ZPlayerPrefs.SetInt("PurchasedCar8", 1);
				}
				else if (ZPlayerPrefs.GetInt("PurchasedCar9") == 0d)
				{
					ZPlayerPrefs.SetInt("PurchasedCar9", 1);
				}
				break;

			case "RewaredCashPack1":
				PlayerPrefs.SetInt("CashPack1Pack", 1);
				ZPlayerPrefs.SetInt("Cash", ZPlayerPrefs.GetInt("Cash") + 7000);
				MainMenuManager.instance.RefreshCash();
				break;
			
			// Only records the flag; nothing is credited in this method.
			case "StarterPack":
				PlayerPrefs.SetInt("StarterPackPack", 1);
				break;

			case "Collect":
				PlayerPrefs.SetInt("CollectPack", 1);
				ZPlayerPrefs.SetInt("Cash", ZPlayerPrefs.GetInt("Cash") + 50);
				MainMenuManager.instance.RefreshCash();
				break;

			// Opens a store page only. No flag or reward is recorded, so it can be repeated.
			case "BattleStrike":
				Application.OpenURL("market://details?id=com.example.fps");
				break;
				
			default:
				break;
        }
		
		
		
	}
 }
