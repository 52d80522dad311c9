/*
 * Trigger that counts a red-light violation on Chaptter each time the player enters it while
 * isChaptter is set, shows a localized notice, and closes it two seconds later. On close, Stat is
 * decremented and shown in StatCrash.
 */
using UnityEngine;

public class Criminal_RedLight : MonoBehaviour
{
    public int ChapterRedLight;
    public bool isChaptter;

    /// <summary>
    /// Stat belongs to each trigger instance. It starts at 7 unless set in the Inspector, and
    /// several triggers overwrite the one shared StatCrash text.
    /// </summary>
    public int Stat = 7;
    // Start is called before the first frame update
    void Start()
    {
        
    }


    private void ClosePanel()
    {
        MobileButtons.instance.RedLightPanel.SetActive(false);
        Stat--;
        MobileButtons.instance.StatCrash.text = "" + Stat;
    }

    public void OnTriggerEnter(Collider other)
    {
        if (isChaptter)
        {
            if (other.GetComponent<Collider>().tag == "Player")
            {
                // The count rises for any language value, but the panel appears only for values 0
                // to 3.
                Chaptter.instance.RedLight++;

                if (LanguageManager.instance.CurLanguage == 0)
                {
                    MobileButtons.instance.RedLightPanel.SetActive(true);
                    MobileButtons.instance.RedLightText.text = "Red Light";
                    // Two entries within two seconds schedule two closes. Starting from 7, for
                    // example, Stat becomes 5.
                    Invoke("ClosePanel", 2);
                }
                else if (LanguageManager.instance.CurLanguage == 1)
                {
                    MobileButtons.instance.RedLightPanel.SetActive(true);
                    MobileButtons.instance.RedLightText.text = "Kırmızı Işık";
                    Invoke("ClosePanel", 2);
                }
                else if (LanguageManager.instance.CurLanguage == 2)
                {
                    MobileButtons.instance.RedLightPanel.SetActive(true);
                    MobileButtons.instance.RedLightText.text = "Красный свет";
                    Invoke("ClosePanel", 2);
                }
                else if (LanguageManager.instance.CurLanguage == 3)
                {
                    MobileButtons.instance.RedLightPanel.SetActive(true);
                    MobileButtons.instance.RedLightText.text = "Rotlicht";
                    Invoke("ClosePanel", 2);
                }
            }
        }
    }
}
