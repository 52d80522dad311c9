/*
 * Shows a localized accident notice on the shared MobileButtons panel and adds one to the Chaptter
 * crash count when isChaptter is set. Four seconds later ClosePanel hides the panel, decrements
 * Stat and writes it into StatCrash.
 */
using UnityEngine;

public class Criminal_Crash : MonoBehaviour
{
    public static Criminal_Crash instance;

   public int Stat;

    public int ChapterCrash;

    public bool isChaptter;

    /// <summary>
    /// Called only by name through Invoke, so the method name and the string must stay in step.
    /// </summary>
    private void ClosePanel()
    {
        MobileButtons.instance.CrashtPanel.SetActive(false);
        Stat--;
        MobileButtons.instance.StatCrash.text = "" + Stat;
    }

    public void CrashInstance()
    {

        if (isChaptter)
        {
            Chaptter.instance.Crash++;
        }

        // Languages 0, 2 and 3 all show the English text. Any other value shows nothing and
        // schedules no close, though the chapter count has already risen.
        if (LanguageManager.instance.CurLanguage == 0)
        {
            MobileButtons.instance.CrashtPanel.SetActive(true);
            MobileButtons.instance.CrashText.text = "Accident";
            Invoke("ClosePanel", 4);
        }

        else if (LanguageManager.instance.CurLanguage == 1)
        {
            MobileButtons.instance.CrashtPanel.SetActive(true);
            MobileButtons.instance.CrashText.text = "Kaza";
            Invoke("ClosePanel", 4);
        }
        else if (LanguageManager.instance.CurLanguage == 2)
        {
            MobileButtons.instance.CrashtPanel.SetActive(true);
            MobileButtons.instance.CrashText.text = "Accident";
            Invoke("ClosePanel", 4);
        }
        else if (LanguageManager.instance.CurLanguage == 3)
        {
            MobileButtons.instance.CrashtPanel.SetActive(true);
            MobileButtons.instance.CrashText.text = "Accident";
            Invoke("ClosePanel", 4);
        }
    }
}
