/*
 * Fills five text labels with cash figures on start, writing each to PlayerPrefs keys
 * UserCash1–UserCash5 and reading it straight back.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TopUserlersay : MonoBehaviour
	{

		public Text User1;

		public Text User2;

		public Text User3;

		public Text User4;

		public Text User5;

		public int FUser1;

		public int FUser2;

		public int FUser3;

		public int FUser4;

		public int FUser5;


		// Use this for initialization
		void Start()
		{
			// Only the first figure is fixed in code; the other four come from the serialized
			// fields, or 0 if unset. Each label shows its value as "$N", for example "$179".
			FUser1 = 179;


			PlayerPrefs.SetInt("UserCash1", FUser1);
			PlayerPrefs.SetInt("UserCash2", FUser2);
			PlayerPrefs.SetInt("UserCash3", FUser3);
			PlayerPrefs.SetInt("UserCash4", FUser4);
			PlayerPrefs.SetInt("UserCash5", FUser5);

			User1.text = string.Format("${0}", PlayerPrefs.GetInt("UserCash1", FUser1));
			User2.text = string.Format("${0}", PlayerPrefs.GetInt("UserCash2", FUser2));
			User3.text = string.Format("${0}", PlayerPrefs.GetInt("UserCash3", FUser3));
			User4.text = string.Format("${0}", PlayerPrefs.GetInt("UserCash4", FUser4));
			User5.text = string.Format("${0}", PlayerPrefs.GetInt("UserCash5", FUser5));

		}

		// Update is called once per frame
		void Update()
		{


		}
	}
