/*
 * Shows garage entries for owned cars and records which car the player picks. Refresh and Start
 * apply the same rule to indices 0 to 8: an entry in CarPack is activated when its "PurchasedCar"
 * key equals 1, and neither method ever deactivates an entry. CarsEL stores the chosen index under
 * "SelectedCar" and hands off to Benzin's StartPanelOpen, which decides whether the start panel or
 * the no-fuel panel appears.
 */
using UnityEngine;


public class CarCheck : MonoBehaviour
{
    /// <summary>
    /// Needs at least nine entries, indexed by car number to match the key suffixes.
    /// </summary>
    public GameObject[] CarPack;
    public static CarCheck instance;
    /// <summary>
    /// Exposed statically so Benzin.GarageOpen can call Refresh.
    /// </summary>
    void Awake()
    {
        instance = this;
    }
    /// <summary>
    /// Runs on every garage opening so cars bought since Start appear; entries already shown stay
    /// active.
    /// </summary>
    public void Refresh()
    {
        // Example: "PurchasedCar3" equal to 1 activates CarPack[3]; any other value leaves that
        // entry as it was.
        if (ZPlayerPrefs.GetInt("PurchasedCar0") == 1)
        {
                CarPack[0].SetActive(true);
        }
        if (ZPlayerPrefs.GetInt("PurchasedCar1") == 1)
        {
                CarPack[1].SetActive(true);
        }

        if (ZPlayerPrefs.GetInt("PurchasedCar2") == 1)
        {
                CarPack[2].SetActive(true);
        }
        if (ZPlayerPrefs.GetInt("PurchasedCar3") == 1)
        {
                CarPack[3].SetActive(true);
        }
        if (ZPlayerPrefs.GetInt("PurchasedCar4") == 1)
        {
                CarPack[4].SetActive(true);
        }
        if (ZPlayerPrefs.GetInt("PurchasedCar5") == 1)
        {
                CarPack[5].SetActive(true);
        }
        if (ZPlayerPrefs.GetInt("PurchasedCar6") == 1)
        {
                CarPack[6].SetActive(true);
        }
        if (ZPlayerPrefs.GetInt("PurchasedCar7") == 1)
        {
                CarPack[7].SetActive(true);
        }
        if (ZPlayerPrefs.GetInt("PurchasedCar8") == 1)
        {
                CarPack[8].SetActive(true);
        }
    }

    /// <summary>
    /// Same check as Refresh, run once when the object starts.
    /// </summary>
    void Start()
    {
        if (ZPlayerPrefs.GetInt("PurchasedCar0") == 1)
        {
            CarPack[0].SetActive(true);
        }
        if (ZPlayerPrefs.GetInt("PurchasedCar1") == 1)
        {
            CarPack[1].SetActive(true);
        }

        if (ZPlayerPrefs.GetInt("PurchasedCar2") == 1)
        {
            CarPack[2].SetActive(true);
        }
        if (ZPlayerPrefs.GetInt("PurchasedCar3") == 1)
        {
            CarPack[3].SetActive(true);
        }
        if (ZPlayerPrefs.GetInt("PurchasedCar4") == 1)
        {
            CarPack[4].SetActive(true);
        }
        if (ZPlayerPrefs.GetInt("PurchasedCar5") == 1)
        {
            CarPack[5].SetActive(true);
        }
        if (ZPlayerPrefs.GetInt("PurchasedCar6") == 1)
        {
            CarPack[6].SetActive(true);
        }
        if (ZPlayerPrefs.GetInt("PurchasedCar7") == 1)
        {
            CarPack[7].SetActive(true);
        }
        if (ZPlayerPrefs.GetInt("PurchasedCar8") == 1)
        {
            CarPack[8].SetActive(true);
        }
    }

    /// <summary>
    /// Takes the index as a string so a UI event can pass it; only "0" to "8" match, and any other
    /// value does nothing, not even opening the start panel.
    /// </summary>
    public void CarsEL(string carIndex)
    {
        switch (carIndex)
        {
            case "0":
                // PlayTuning reads this stored index at scene start to pick which car to tune.
                ZPlayerPrefs.SetInt("SelectedCar", 0);
                Benzin.instance.StartPanelOpen();
                break;
            case "1":
                ZPlayerPrefs.SetInt("SelectedCar", 1);
                Benzin.instance.StartPanelOpen();
                break;
            case "2":
                ZPlayerPrefs.SetInt("SelectedCar", 2);
                Benzin.instance.StartPanelOpen();
                break;
            case "3":
                ZPlayerPrefs.SetInt("SelectedCar", 3);
                Benzin.instance.StartPanelOpen();
                break;
            case "4":
                ZPlayerPrefs.SetInt("SelectedCar", 4);
                Benzin.instance.StartPanelOpen();
                break;
            case "5":
                ZPlayerPrefs.SetInt("SelectedCar", 5);
                Benzin.instance.StartPanelOpen();
                break;
            case "6":
                ZPlayerPrefs.SetInt("SelectedCar", 6);
                Benzin.instance.StartPanelOpen();
                break;
            case "7":
                ZPlayerPrefs.SetInt("SelectedCar", 7);
                Benzin.instance.StartPanelOpen();
                break;
            case "8":
                ZPlayerPrefs.SetInt("SelectedCar", 8);
                Benzin.instance.StartPanelOpen();
                break;

        }
    }


}
