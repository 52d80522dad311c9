/*
 * Disables each social button once it is clicked and saves the value 2 under that button's
 * PlayerPrefs key. Start turns a button back on only when its key holds 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class ClickSocial : MonoBehaviour
{
	public static ClickSocial Instance;
	public GameObject facebook, intagram, youtube, FBGorup;
    public Teklfiler Theklfiler;
	public void facebookClcik()
    {
		facebook.GetComponent<Button>().interactable = false;
        // Only the Facebook handler also calls Click on the Teklfiler reference before saving.
        Theklfiler.Click();
		PlayerPrefs.SetInt("facebook", 2);
	}
	public void instagramClcik()
	{
        intagram.GetComponent<Button>().interactable = false;
		PlayerPrefs.SetInt("instagram", 2);
	}
	public void YoutubeClcik()
	{
        youtube.GetComponent<Button>().interactable = false;
		PlayerPrefs.SetInt("youtube", 2);
	}
	public void FbGroupClcik()
	{
        FBGorup.GetComponent<Button>().interactable = false;
		PlayerPrefs.SetInt("fbgroup", 2);
	}

	/// <summary>
	/// The else-if chain enables at most one button per launch: the first whose key is 1, in the
	/// order facebook, instagram, youtube, fbgroup. A key that a click has set to 2 does not match.
	/// </summary>
	public void Start()
    {
		if (PlayerPrefs.GetInt("facebook") == 1)
        {
			facebook.GetComponent<Button>().interactable = true;
		}
		else if (PlayerPrefs.GetInt("instagram") == 1)
		{
			intagram.GetComponent<Button>().interactable = true;
		}
		else if (PlayerPrefs.GetInt("youtube") == 1)
		{
			youtube.GetComponent<Button>().interactable = true;
		}
		else if (PlayerPrefs.GetInt("fbgroup") == 1)
		{
			FBGorup.GetComponent<Button>().interactable = true;
		}
		
	}
}
