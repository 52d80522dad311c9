/*
 * Shows StarterPack while the PlayerPrefs key "BannerInt" is 0, which includes a key never set,
 * and shows Premium for any other value.
 */
using UnityEngine;

public class BannerScript : MonoBehaviour
{
    
    public GameObject StarterPack, Premium;
    // Start is called before the first frame update
    void Start()
    {
        if(PlayerPrefs.GetInt("BannerInt") == 0)
        {
            StarterPack.SetActive(true);
            Premium.SetActive(false);
        }

        else
        {
            StarterPack.SetActive(false);
            Premium.SetActive(true);
        }
    }

}
