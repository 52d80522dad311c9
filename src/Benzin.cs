/*
 * Tracks a fuel count saved under the "Benzin" key and switches the main-menu panels between the
 * chapter, garage and start screens. Start seeds the count to 10 on first run, Enter spends one
 * unit, and BuyFuel refills it to 10 for 5000 cash; each of these paths rewrites both labels.
 * StartPanelOpen decides whether the start panel opens from the saved count, not from the field.
 */
using UnityEngine;
using UnityEngine.UI;

public class Benzin : MonoBehaviour {

    public GameObject CarSelect;
    public GameObject ChapterPanel;
    public GameObject StartPanel;
    //-----------------------------
    public GameObject NotFuel;
    public GameObject PulYoxdu;
    public GameObject GasPanel;
    //-----------------------------

    public Text BenInt;
    public Text BenTop;
    public int BenzinIntVariable = 10;
    public int BenzinIntStatic = 10;
    /// <summary>
    /// Assigned in Awake so other scripts, such as CarCheck, can reach this component; the last
    /// instance to wake is the one kept.
    /// </summary>
    public static Benzin instance;
    /// <summary>
    /// Saves right after decrementing, so the stored count and the label stay in step.
    /// </summary>
    public void Enter(){
        BenzinIntVariable -= 1;
        ZPlayerPrefs.SetInt("Benzin", BenzinIntVariable);
        BenInt.text = BenzinIntVariable.ToString();
        BenTop.text = BenzinIntStatic.ToString();
    }

    void Start()
    {
        // A zero "BenOne" flag marks first run: the fuel is seeded to 10 and the flag set to 1, so
        // later launches keep the saved count.
        if (ZPlayerPrefs.GetInt("BenOne") == 0)
        {
            ZPlayerPrefs.SetInt("Benzin", 10);
            ZPlayerPrefs.SetInt("BenOne", 1);
        }

        BenzinIntVariable = ZPlayerPrefs.GetInt("Benzin");
        BenInt.text = BenzinIntVariable.ToString();
        BenTop.text = BenzinIntStatic.ToString();
    }

    void Awake()
    {
        instance = null;
        instance = this;
    }

    public void GarageOpen()
    {
        CarSelect.SetActive(true);
        ChapterPanel.SetActive(false);
        // Shows purchased cars each time the garage opens.
        CarCheck.instance.Refresh();
    }
    public void GarageClose()
    {
        CarSelect.SetActive(false);
        ChapterPanel.SetActive(true);
    }

    public void StartPanelOpen()
    {
        // Reads the saved count rather than BenzinIntVariable; at 0 the no-fuel panel appears and
        // the garage stays open.
        if (ZPlayerPrefs.GetInt("Benzin") == 0 && ZPlayerPrefs.GetInt("Benzin") <= 0)
        {
            NotFuel.SetActive(true);
        }
        else { 
        CarSelect.SetActive(false);
        StartPanel.SetActive(true);
        }
    }
    public void StartPanelClose()
    {
        CarSelect.SetActive(true);
        StartPanel.SetActive(false);
    }

    public void BuyFuel()
    {
        // Example: with 7000 cash, 5000 is deducted, leaving 2000, and fuel is set to 10 rather
        // than having 10 added to the current count.
        if (GameSettingsInstanceOrg.GetCash() >= 5000)
        {
            ZPlayerPrefs.SetInt("Cash", ZPlayerPrefs.GetInt("Cash") - 5000);
            MainMenuManager.instance.RefreshCash();
            ZPlayerPrefs.SetInt("Benzin", 10);
            BenzinIntVariable = ZPlayerPrefs.GetInt("Benzin");
            BenInt.text = BenzinIntVariable.ToString();
            BenTop.text = BenzinIntStatic.ToString();
        }
        else
        {
            PulYoxdu.SetActive(true);
        }
    }
    public void OpenBuyPanel()
    {
        GasPanel.SetActive(true);
    }
}
