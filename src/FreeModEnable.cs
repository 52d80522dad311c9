/*
 * Sells the free-mode unlock for 5500 cash. A purchase deducts the cash in ZPlayerPrefs, refreshes
 * the menu, sets the PlayerPrefs key "FreeModSop" to 1 and swaps panel A for B. Start applies the
 * same swap when the key is already 1, and FreeModTimed unlocks without charging.
 */
using UnityEngine;
using UnityEngine.UI;

public class FreeModEnable : MonoBehaviour
{
    public static FreeModEnable instance;
    public GameObject A, B,PulYoxdu,Alindi;
    int FreeFiyat = 5500;

    void Awake()
    {
        instance = this;
    }

    // Start is called before the first frame update
    public void Start()
    {
        if(PlayerPrefs.GetInt("FreeModSop") == 1)
        {
            A.SetActive(false);
            B.SetActive(true);
        }
    }
    public void FreeModSatinAl()
    {
        // Example: with 6000 cash, 500 remains after buying. Below 5500, only the not-enough-money
        // panel opens.
        if (GameSettingsInstanceOrg.GetCash() >= 5500)
        {
            ZPlayerPrefs.SetInt("Cash", ZPlayerPrefs.GetInt("Cash") - 5500);
            MainMenuManager.instance.RefreshCash();
            PlayerPrefs.SetInt("FreeModSop", 1);
            Alindi.SetActive(true);
            A.SetActive(false);
            B.SetActive(true);
        }
        else
        {
            PulYoxdu.SetActive(true);
        }

      

    }

    public void ClosePulYoxdu()
    {
        PulYoxdu.SetActive(false);

    }

    public void CloseAlindi()
    {
        Alindi.SetActive(false);
    }

    public void FreeModTimed()
    {
        PlayerPrefs.SetInt("FreeModSop", 1);
        Alindi.SetActive(true);
        A.SetActive(false);
        B.SetActive(true);
    }
}
