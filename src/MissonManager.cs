using UnityEngine;
using UnityEngine.UI;
public class MissonManager : MonoBehaviour
{
    public GameObject StarterPanel, FinisPanel;
    public Text StarterText, FinisText;
    void Start()
    {
        // The starter notice opens on every scene load, whatever the mission progress.
        StarterPanel.SetActive(true);
        StarterText.text = "1 Tane Müşteri Al teslim et";
    }
    private void Update()
    {
        // This runs every frame, so while TotalCustomer stays 1 the finish panel is reactivated
        // even after OkeyFinis closes it.
        if (ZPlayerPrefs.GetInt("TotalCustomer")==1)
        {
            FinisPanelEnable();
        }
        
    }



    public void FinisPanelEnable()
    {
        FinisPanel.SetActive(true);
        FinisText.text = "Gorev yerine yetirldi";
    }
    public void OkeyStarter()
    {
        StarterPanel.SetActive(false);
    }
    public void OkeyFinis()
    {
        FinisPanel.SetActive(false);
    }
}
