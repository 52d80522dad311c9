/*
 * Shows the mission start panel at Start and polls the saved TotalCustomer count every frame,
 * opening the finish panel when the count equals 1. OkeyStarter and OkeyFinis are button handlers
 * that close each panel.
 */
using UnityEngine;
using UnityEngine.UI;
public class MissonManager : MonoBehaviour
{
    public GameObject StarterPanel, FinisPanel;
    public Text StarterText, FinisText;
    private bool FinisPanelShown;
    void Start()
    {
        StarterPanel.SetActive(true);
        StarterText.text = "1 Tane Müşteri Al teslim et";
    }
    /// <summary>
    /// The check is for exactly 1, so a count that is already higher does not open the panel.
    /// FinisPanelShown is not saved, so it resets whenever the scene reloads.
    /// </summary>
    private void Update()
    {
        // This runs every frame; the finish panel opens once, so OkeyFinis can close it.
        if (ZPlayerPrefs.GetInt("TotalCustomer")==1 && !FinisPanelShown)
        {
            FinisPanelEnable();
            FinisPanelShown = true;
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
