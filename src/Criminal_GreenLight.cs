/*
 * When a collider tagged "Player" enters this trigger, it awards NewFeatures.instance.GreenLight
 * XP through GameManager.DisplayAddXP, labelled in the current language.
 */
using UnityEngine;

public class Criminal_GreenLight : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.GetComponent<Collider>().tag == "Player")
        {
            // Languages 0, 2 and 3 use the English label. Any other language value awards no XP at
            // all.
            if (LanguageManager.instance.CurLanguage == 0)
            {
                GameManager.instance.DisplayAddXP(NewFeatures.instance.GreenLight, "Green Light");
            }
            else if (LanguageManager.instance.CurLanguage == 1)
            {
                GameManager.instance.DisplayAddXP(NewFeatures.instance.GreenLight, "Yeşil Işık");
            }
            else if (LanguageManager.instance.CurLanguage == 2)
            {
                GameManager.instance.DisplayAddXP(NewFeatures.instance.GreenLight, "Green Light");
            }
            else if (LanguageManager.instance.CurLanguage == 3)
            {
                GameManager.instance.DisplayAddXP(NewFeatures.instance.GreenLight, "Green Light");
            }
        }
    }
}
