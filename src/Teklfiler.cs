/*
 * Decides which offer panels the menu shows, from counters and flags in PlayerPrefs. Start reads
 * the rotation index Teklifler into TeklifInt and handles the starter and rate panels. Once
 * SlideDongu is 1, it shows at most one offer: the one whose index matches and whose pack flag is
 * still 0. Click and ClickRate advance TeklifInt, store it and rerun Start to refresh the panels.
 * ClickStarter only changes the starter counter for a later Start.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class Teklfiler : MonoBehaviour
	{

		public static Teklfiler instance;

		public GameObject LittlePack;

		public GameObject MediumPack;

		public GameObject RemoveAdsPack;

		public GameObject Rate;
		
		public GameObject StarterPack;

		public GameObject FreeCashPanel;

		public GameObject RewaredFreeCash;

		public GameObject RewaredFreeXP;

		public GameObject RewaredUnlimitedGame;

		public GameObject RewaredFreeMod;

		public GameObject RewaredFreeCar0;

		public GameObject RewaredCashPack0;

		public GameObject RewaredFreeCar1;

		public GameObject RewaredCashPack1;

		public int TeklifInt;
		
		public Panels panel;



		public void Start()
		{
			// TeklifInt is read before the reset to 1 at the end of Start. The in-memory index
			// keeps its value, and only the stored one returns to 1.
			TeklifInt = PlayerPrefs.GetInt("Teklifler");

			
			// State 6 opens the free cash panel once and clears the counter to 0, so the check for
			// 3 below cannot also fire in the same call.
			if(PlayerPrefs.GetInt("StarterFreeCashPack") == 6){
				panel.FreeCashPanelEnable();
				PlayerPrefs.SetInt("StarterFreeCashPack", 0);
			}
			
			if(PlayerPrefs.GetInt("StarterFreeCashPack") == 3){
				StarterPack.SetActive(true);
			}

			// The rate offer stays visible until it is clicked (ClickRateNew) or rated
			// (RateTheGamePack).
			if (PlayerPrefs.GetInt("ClickRateNew") == 0 && PlayerPrefs.GetInt("RateTheGamePack") == 0)
			{
				Rate.SetActive(true);
			}else{
				Rate.SetActive(false);
			}
			// Indexes 1–10 map to LittlePack, MediumPack, then the eight rewarded panels in field
			// order. An index outside 1–10 hides all of them.
			if (PlayerPrefs.GetInt("SlideDongu") == 1)
			{


				if (PlayerPrefs.GetInt("LittlePack") == 0 && PlayerPrefs.GetInt("Teklifler") == 1) {
				
					LittlePack.SetActive (true);

				} else {
				
					LittlePack.SetActive (false);
				
				}
			

				if (PlayerPrefs.GetInt("MediumPack") == 0 && PlayerPrefs.GetInt("Teklifler") == 2) {
				
					MediumPack.SetActive (true);
				
				} else {
				
					MediumPack.SetActive (false);
				
				}


				if (PlayerPrefs.GetInt("RewaredFreePack") == 0 && PlayerPrefs.GetInt("Teklifler") == 3) {
				
					RewaredFreeCash.SetActive (true);
				
				} else {
				
					RewaredFreeCash.SetActive (false);
				
				}

				if (PlayerPrefs.GetInt("FreeXPack") == 0 && PlayerPrefs.GetInt("Teklifler") == 4) {
				
					RewaredFreeXP.SetActive (true);
				
				} else {
				
					RewaredFreeXP.SetActive (false);
				
				}

				if (PlayerPrefs.GetInt("UnlimitedGamePack") == 0 && PlayerPrefs.GetInt("Teklifler") == 5) {
				
					RewaredUnlimitedGame.SetActive (true);
				
				} else {
				
					RewaredUnlimitedGame.SetActive (false);
				
				}

				if (PlayerPrefs.GetInt("FreeModPack") == 0 && PlayerPrefs.GetInt("Teklifler") == 6) {
				
					RewaredFreeMod.SetActive (true);
				
				} else {
				
					RewaredFreeMod.SetActive (false);
				
				}

				if (PlayerPrefs.GetInt("FreeCar0Pack") == 0 && PlayerPrefs.GetInt("Teklifler") == 7) {
				
					RewaredFreeCar0.SetActive (true);
				
				} else {
				
					RewaredFreeCar0.SetActive (false);
				
				}

				if (PlayerPrefs.GetInt("CashPack0Pack") == 0 && PlayerPrefs.GetInt("Teklifler") == 8) {
				
					RewaredCashPack0.SetActive (true);
				
				} else {
				
					RewaredCashPack0.SetActive (false);
				
				}

				if (PlayerPrefs.GetInt("FreeCar1Pack") == 0 && PlayerPrefs.GetInt("Teklifler") == 9) {
				
					RewaredFreeCar1.SetActive (true);
				
				} else {
				
					RewaredFreeCar1.SetActive (false);
				
				}

				// Both branches write 1. After any Start with SlideDongu at 1, the stored index is
				// 1, and a later scene load begins at LittlePack.
				if (PlayerPrefs.GetInt("CashPack1Pack") == 0 && PlayerPrefs.GetInt("Teklifler") == 10) {
				
					RewaredCashPack1.SetActive (true);
					PlayerPrefs.SetInt ("Teklifler", 1);

				} else {
				
					RewaredCashPack1.SetActive (false);
					PlayerPrefs.SetInt ("Teklifler", 1);
				
				}


			}




		}




		/// <summary>
		/// Example: TeklifInt 4 becomes 5, and Start shows RewaredUnlimitedGame if
		/// UnlimitedGamePack is 0. At 10 it wraps to 1 and then increments to 2, so this path goes
		/// from index 10 to MediumPack.
		/// </summary>
		public void Click()
		{
			if(TeklifInt >= 10)
			{
					TeklifInt = 1;
			}
			
			TeklifInt++;
			PlayerPrefs.SetInt("Teklifler",TeklifInt);

			Debug.Log(""+PlayerPrefs.GetInt("Teklifler"));

			Start();
			
		}

		public void ClickRate()
		{
			
			// Unlike Click, this method has no wrap at 10.
			TeklifInt++;
			PlayerPrefs.SetInt("SlideDongu", 1);
			PlayerPrefs.SetInt("ClickRateNew", 1);
			PlayerPrefs.SetInt("Teklifler",TeklifInt);
			Start();
			
		}
		
		/// <summary>
		/// Start reacts to this counter only at 6 and 3, so the value 1 by itself shows no panel.
		/// </summary>
		public void ClickStarter()
		{
			PlayerPrefs.SetInt("StarterFreeCashPack", 1);
		}

	}
