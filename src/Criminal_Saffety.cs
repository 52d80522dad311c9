/*
 * Shows a localized seat-belt notice in the SaffetyP panel and hides it after four seconds, when
 * Stat is decremented and written into the shared StatCrash text.
 */
using UnityEngine;

public class Criminal_Saffety : MonoBehaviour
{
    public static Criminal_Saffety instance;
    public int Stat;


    /// <summary>
    /// Invoked by name, so the method name and the string passed to Invoke must match.
    /// </summary>
    private void ClosePanel()
    {
        MobileButtons.instance.SaffetyP.SetActive(false);
        Stat--;
        MobileButtons.instance.StatCrash.text = "" + Stat;
    }

    public void SaffetyInstance()
    {
       
        // Every call schedules its own close, so two calls within four seconds decrement Stat
        // twice. Language values outside 0 to 3 do nothing.
        if (LanguageManager.instance.CurLanguage == 0)
        {
            MobileButtons.instance.SaffetyP.SetActive(true);
            MobileButtons.instance.SaffetyText.text = "Safety Belt";
            Invoke("ClosePanel", 4);
        }

        else if (LanguageManager.instance.CurLanguage == 1)
        {
            MobileButtons.instance.SaffetyP.SetActive(true);
            MobileButtons.instance.SaffetyText.text = "Emniyet Kemeri";
            Invoke("ClosePanel", 4);
        }
        else if (LanguageManager.instance.CurLanguage == 2)
        {
            MobileButtons.instance.SaffetyP.SetActive(true);
            MobileButtons.instance.SaffetyText.text = "Ремень безопасности!";
            Invoke("ClosePanel", 4);
        }
        else if (LanguageManager.instance.CurLanguage == 3)
        {
            MobileButtons.instance.SaffetyP.SetActive(true);
            MobileButtons.instance.SaffetyText.text = "Sicherheitsgurt!" +  "\n";
            Invoke("ClosePanel", 4);
        }
    }
}
