/*
 * Shows the youtube object until Open has been used once; Open opens the channel page, saves that
 * flag and hides the object.
 */
using UnityEngine;

public class Youtube : MonoBehaviour
{
    public GameObject youtube;
    void Start()
    {
        if(PlayerPrefs.GetInt("YoutubeNew")==0)
        {
            youtube.SetActive(true);
        }
        else
        {
            youtube.SetActive(false);
        }
    }
    public void Open()
    {
        Application.OpenURL("http://www.youtube.com/channel/EXAMPLE_CHANNEL_ID");
        PlayerPrefs.SetInt("YoutubeNew",1);
        youtube.SetActive(false);
    }
}
