/*
 * Loads a cash total from Unity PlayerPrefs into a shared static and can reset it to zero.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Xml.Serialization;

public class CashSystem : MonoBehaviour
{

	public static float MainCash;

	void Start ()
	{
		MainCash = PlayerPrefs.GetFloat("MainCash");
	}

	public static void ResetCash(){
		MainCash = 0;
		PlayerPrefs.SetFloat("MainCash", MainCash);
	}
}
