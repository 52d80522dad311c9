using UnityEngine;
using UnityEngine.UI;

public class Missions : MonoBehaviour
{

    public static Missions instance;

    public GameObject MissionsStartPanel;
    public GameObject MissionsFinalPanel;

    private string StarterText;
    private string FinishText;
    public Text SText;
    public Text FText;
    private bool StartPanelShown;

    // Start is called before the first frame update
    void Start()
    {
        // Runs on every load, so mission 1 starts over each time this scene opens.
        PlayerPrefs.SetInt("Gorev1", 1);
    }

    public void MissionsStartPanelClose()
    {
        MissionsStartPanel.SetActive(false);
    }

    public void MissionsFinalPanelClose()
    {
        MissionsFinalPanel.SetActive(false);
    }


    // Update is called once per frame
    void Update()
    {
        // Checked every frame. While Gorev1 is 1, the start panel opens once, so it can be closed,
        // and the finish flag is reset unless TotalCustomer is exactly 1.
        if (PlayerPrefs.GetInt("Gorev1") == 1) 
        {
            if (!StartPanelShown)
            {
                MissionsStartPanel.SetActive(true);
                StartPanelShown = true;
            }
            SText.text = "1 Tane Müşteri Al teslim et";
            PlayerPrefs.SetInt("GorevBittdi1", 0);
            if (ZPlayerPrefs.GetInt("TotalCustomer") == 1)
            {
                PlayerPrefs.SetInt("GorevBittdi1", 1);
            }
        }
        // The finish panel opens once. The flag is cleared and Gorev1 moves to 2, then to 3 on the
        // next frame, which ends both checks.
        if (PlayerPrefs.GetInt("GorevBittdi1") == 1)
        {
            MissionsFinalPanel.SetActive(true);
            FText.text = "Gorev Tamamlandi";
            PlayerPrefs.SetInt("GorevBittdi1", 0);
            PlayerPrefs.SetInt("Gorev1", 2);

        }
        else if (PlayerPrefs.GetInt("Gorev1") == 2) 
        {
            
            PlayerPrefs.SetInt("Gorev1", 3);
        }
    }
}
