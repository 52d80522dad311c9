/*
 * At Start, makes each of the four social buttons interactable only when its own PlayerPrefs key
 * holds 1. A missing key (read as 0), or any other value, leaves that button disabled. Each button
 * is decided independently of the others.
 */
using UnityEngine;
using UnityEngine.UI;
public class NewSocial : MonoBehaviour
{
    public GameObject fb,intagram,fbGroup,Youtube;
    public int facebook;
    public void Start()
    {
        if (PlayerPrefs.GetInt("NewSocialFBPage") == 1)
        {
            fb.GetComponent<Button>().interactable = true;
        }
        else
        {
            fb.GetComponent<Button>().interactable = false;
        }
        if (PlayerPrefs.GetInt("NewSocialIntagr") == 1)
        {
            intagram.GetComponent<Button>().interactable = true;
        }
        else
        {
            intagram.GetComponent<Button>().interactable = false;
        }
        if (PlayerPrefs.GetInt("NewSocialFbGroup") == 1)
        {
            fbGroup.GetComponent<Button>().interactable = true;
        }
        else
        {
            fbGroup.GetComponent<Button>().interactable = false;
        }
        if (PlayerPrefs.GetInt("NewSocialYoutube") == 1)
        {
            Youtube.GetComponent<Button>().interactable = true;
        }
        else
        {
            Youtube.GetComponent<Button>().interactable = false;
        }
    }
}
