/*
 * Shows and hides a mission-failed overlay and a not-enough-cash popup, with labels in one of four
 * languages picked by LanguageManager.instance.CurLanguage (0 English, 1 Turkish, 2 Russian, 3
 * German). EnablePanel pauses play by setting Time.timeScale to 0, and Resume sets it back to 1.
 * Cash spends 1500 stored cash to resume, or opens the NoCash popup when the balance is short.
 * MainMenuEnable leaves by loading the Garage scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MisssionFailed : MonoBehaviour
	{
		public GameObject MissonFailedPanel;

		public Text TilesText;

		public Text EditText;

		public Text MainMenu;

		public GameObject NoCash;

		public Text NoCashText;

		public Text BuyCash;

		public void Resume()
		{
			Time.timeScale = 1;
			MissonFailedPanel.SetActive(false);
		}


		public void CloseNoCashPanel()
		{

			NoCash.SetActive(false);

		}


		/// <summary>
		/// Each branch calls SetActive(true) itself, so a CurLanguage outside 0–3 leaves the popup
		/// hidden.
		/// </summary>
		public void NoCashPanel()
		{

			if (LanguageManager.instance.CurLanguage == 0)
			{
				NoCash.SetActive(true);
				NoCashText.text = "Not Enough Cash!"; BuyCash.text = "Buy Cash";

			}
			else if (LanguageManager.instance.CurLanguage == 1)
			{
				NoCash.SetActive(true);
				NoCashText.text = "Yetersiz Para!"; BuyCash.text = "Nakit Satın Al";
			}
			else if (LanguageManager.instance.CurLanguage == 2)
			{
				NoCash.SetActive(true);
				NoCashText.text = "Не достаточно наличных."; BuyCash.text = "Купить наличные";
			}else if(LanguageManager.instance.CurLanguage == 3)
			{
				NoCash.SetActive(true);
				NoCashText.text = "Nicht genug Geld!"; BuyCash.text = "Geld kaufen";
			}


		}




		/// <summary>
		/// For a CurLanguage outside 0–3 no branch runs, so the panel stays hidden and time keeps
		/// running.
		/// </summary>
		public void EnablePanel()
		{
			if (LanguageManager.instance.CurLanguage == 0)
			{
				Time.timeScale = 0;
				MissonFailedPanel.SetActive(true);
				TilesText.text = "Mission Failed!";
				EditText.text = "Would you like  a second chance?";
				MainMenu.text = "Main Menu";
			}
			else if (LanguageManager.instance.CurLanguage == 1)
			{
				Time.timeScale = 0;
				MissonFailedPanel.SetActive(true);
				TilesText.text = "Görev başarısız!";
				EditText.text = "Ikinci bir şans ister misin?";
				MainMenu.text = "Ana Menü";
			}
			else if (LanguageManager.instance.CurLanguage == 2)
			{
				Time.timeScale = 0;
				MissonFailedPanel.SetActive(true);
				TilesText.text = "Миссия провалена!";
				EditText.text = "Хотите воспользоваться вторым шансом?";
				MainMenu.text = "Главное меню";
			}else if(LanguageManager.instance.CurLanguage == 3)
			{
				Time.timeScale = 0;
				MissonFailedPanel.SetActive(true);
				TilesText.text = "Mission fehlgeschlagen!";
				EditText.text = "Hättest du gerne eine zweite Chance?";
				MainMenu.text = "Hauptmenü";
			}

		}


		public void MainMenuEnable()
		{
			SceneManager.LoadScene ("Garage");
		}

		public void WatchVideo()
		{



		}

		public void Cash()
		{
			// Example: with 2000 cash the balance drops to 500 and play resumes. With 1000 only
			// the popup opens, and its labels keep whatever text they had.
			if (GameSettingsInstanceOrg.GetCash() >= 1500)
			{
				ZPlayerPrefs.SetInt("Cash", ZPlayerPrefs.GetInt("Cash") - 1500);
				Resume();
			}
			else
			{
				NoCash.SetActive(true);
			}
		}
	}
