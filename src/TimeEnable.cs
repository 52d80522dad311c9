/*
 * Unlocks four rewarded-video buttons one stage at a time, using the NextEnable count in
 * PlayerPrefs. For stage N (0–3), NextEnable makes button N+1 interactable and enables the
 * TimedChest on that button and every one before it. InterPlus advances the stage in both Deger
 * and the stored value. Start reapplies the stored stage when the object starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeEnable : MonoBehaviour
	{
		public static TimeEnable Instance;

		public GameObject Video1;

		public GameObject Video2;

		public GameObject Video3;

		public GameObject Video4;

		public int Deger;

		public int social;

		public ClickSocial clickSoical;


		/// <summary>
		/// Example: stage 2 makes Video3 clickable and turns on the timers of Video1 to Video3.
		/// Stage 4 or above matches no branch and changes nothing. The interactable state of
		/// earlier buttons is not set here.
		/// </summary>
		public void NextEnable()
		{

			if (PlayerPrefs.GetInt("NextEnable") == 0)
			{
				Video1.GetComponent<UnityEngine.UI.Button>().interactable = true;
				Video1.GetComponent<TimedChest>().enabled = true;

			}
			else if (PlayerPrefs.GetInt("NextEnable") == 1)
			{
				Video2.GetComponent<UnityEngine.UI.Button>().interactable = true;
				Video2.GetComponent<TimedChest>().enabled = true;
				Video1.GetComponent<TimedChest>().enabled = true;

			}
			else if (PlayerPrefs.GetInt("NextEnable") == 2)
			{
				Video3.GetComponent<UnityEngine.UI.Button>().interactable = true;
				Video3.GetComponent<TimedChest>().enabled = true;
				Video2.GetComponent<TimedChest>().enabled = true;
				Video1.GetComponent<TimedChest>().enabled = true;

			}
			else if (PlayerPrefs.GetInt("NextEnable") == 3)
			{
				Video4.GetComponent<UnityEngine.UI.Button>().interactable = true;
				Video4.GetComponent<TimedChest>().enabled = true;
				Video3.GetComponent<TimedChest>().enabled = true;
				Video2.GetComponent<TimedChest>().enabled = true;
				Video1.GetComponent<TimedChest>().enabled = true;
			}

		}

		private void Start()
		{
			Deger = PlayerPrefs.GetInt("NextEnable");
			NextEnable();

			// At 4, NextEnable above changed nothing. The counter starts over at 0, and all four
			// timers are enabled.
			if (PlayerPrefs.GetInt("NextEnable") == 4)
			{
				PlayerPrefs.SetInt("NextEnable", 0);
				Deger = 0;
				Video4.GetComponent<TimedChest>().enabled = true;
				Video3.GetComponent<TimedChest>().enabled = true;
				Video2.GetComponent<TimedChest>().enabled = true;
				Video1.GetComponent<TimedChest>().enabled = true;
			}


		}

		public void InterPlus()
		{
			Deger++;
			PlayerPrefs.SetInt("NextEnable", Deger);
			NextEnable();

		}

	}
