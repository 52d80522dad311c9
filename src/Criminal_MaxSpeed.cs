/*
 * Shows a localized speed-limit notice in the MaxSpeed panel and hides it four seconds later. Each
 * close decrements Stat and writes it into the same StatCrash text that the crash, red-light and
 * safety notices also write.
 */
using UnityEngine;

public class Criminal_MaxSpeed : MonoBehaviour
{
    public static Criminal_MaxSpeed instance;
    public int Stat;


    /// <summary>
    /// Runs only through Invoke by name, so renaming it stops the panel from closing.
    /// </summary>
    private void ClosePanel()
    {
        MobileButtons.instance.MaxSpeed.SetActive(false);
        Stat--;
        MobileButtons.instance.StatCrash.text = "" + Stat;
    }

    public void SpeedInstance()
    {
       
        // Each call schedules its own close, so two calls within four seconds decrement Stat
        // twice. Language values outside 0 to 3 show nothing. The German text ends with a line
        // break.
        if (LanguageManager.instance.CurLanguage == 0)
        {
            MobileButtons.instance.MaxSpeed.SetActive(true);
            MobileButtons.instance.MaxSpeedText.text = "Speed limit!";
            Invoke("ClosePanel", 4);
        }

        else if (LanguageManager.instance.CurLanguage == 1)
        {
            MobileButtons.instance.MaxSpeed.SetActive(true);
            MobileButtons.instance.MaxSpeedText.text = "Hız Limiti!";
            Invoke("ClosePanel", 4);
        }
        else if (LanguageManager.instance.CurLanguage == 2)
        {
            MobileButtons.instance.MaxSpeed.SetActive(true);
            MobileButtons.instance.MaxSpeedText.text = "Скорость!";
            Invoke("ClosePanel", 4);
        }
        else if (LanguageManager.instance.CurLanguage == 3)
        {
            MobileButtons.instance.MaxSpeed.SetActive(true);
            MobileButtons.instance.MaxSpeedText.text = "Geschwindigkeit!" +  "\n";
            Invoke("ClosePanel", 4);
        }
    }
}
