/*
 * On start, turns on the flag that matches the device's system language: Portuguese shows Brazil,
 * English shows United_States, and German, Turkish, Russian, Ukrainian and Belarusian show their
 * own flags. Any other language turns none on, and no flag is switched off here.
 */
using UnityEngine;

public class Flag : MonoBehaviour
{

    public GameObject Brazil;
    public GameObject Germany;
    public GameObject Turkey;
    public GameObject United_States;
    public GameObject Russian;
    public GameObject Ukrainian;
    public GameObject Belarusian;

    // Start is called before the first frame update


    private void Start()
    {

        // Application.systemLanguage reports the language only, not the region, so every
        // Portuguese device gets the Brazil flag.
        switch (Application.systemLanguage)
        {
           case SystemLanguage.Portuguese:
                Brazil.SetActive(true);
                break;

           case SystemLanguage.German:
                Germany.SetActive(true);
                break;

           case SystemLanguage.Turkish:
                Turkey.SetActive(true);
                break;

            case SystemLanguage.English:
                United_States.SetActive(true);
                break;

            case SystemLanguage.Russian:
                Russian.SetActive(true);
                break;

            case SystemLanguage.Ukrainian:
                Ukrainian.SetActive(true);
                break;


            case SystemLanguage.Belarusian:
                Belarusian.SetActive(true);
                break;

            default:
                break;
        }
    }
  
}
