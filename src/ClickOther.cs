/*
 * Locks both rating buttons, hides the second one and enables the TimeEnable component. This
 * happens either when NextClick fires or at Start when the persisted ClickOtherInt flag is already
 * 1, so the locked state survives a restart.
 */
using UnityEngine;
using UnityEngine.UI;
public class ClickOther : MonoBehaviour
{
	public GameObject timeEnabled;
	private int sayi;
	public GameObject Rate, Rate2;

    public void NextClick()
    {
		Rate.GetComponent<Button>().interactable = false;
		Rate2.GetComponent<Button>().interactable = false;
		Rate2.SetActive(false);
		PlayerPrefs.SetInt("ClickOtherInt", 1);
		timeEnabled.GetComponent<TimeEnable>().enabled = true;
	}
	void Start()
	{
		if (PlayerPrefs.GetInt("ClickOtherInt")==1)
        {
			Rate.GetComponent<Button>().interactable = false;
			Rate2.GetComponent<Button>().interactable = false;
			Rate2.SetActive(false);
			timeEnabled.GetComponent<TimeEnable>().enabled = true;
		}
	}
}
