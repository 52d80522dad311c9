/*
 * Switches between four panels and a shared ClosePanel object. Each ...Enable method activates
 * ClosePanel and exactly one of the four panels, and hides the other three. CloseAll and OpenPanel
 * toggle only ClosePanel and leave the four panels' active flags as they were, so OpenPanel
 * restores whichever panel was last selected.
 */
using UnityEngine;

public class Panels : MonoBehaviour
{
    public GameObject StarterPackPanel;
    public GameObject ShopPanel;
    public GameObject FreeCashPanel;
    public GameObject RewaredPanel;
    public GameObject ClosePanel;

    public void StarterPackPanelEnable()
    {
        ClosePanel.SetActive(true);
        StarterPackPanel.SetActive(true);
        ShopPanel.SetActive(false);
        FreeCashPanel.SetActive(false);
        RewaredPanel.SetActive(false);
    }
    public void ShopPanelEnable()
    {
        ClosePanel.SetActive(true);
        StarterPackPanel.SetActive(false);
        ShopPanel.SetActive(true);
        FreeCashPanel.SetActive(false);
        RewaredPanel.SetActive(false);
    }
    public void FreeCashPanelEnable()
    {
        ClosePanel.SetActive(true);
        StarterPackPanel.SetActive(false);
        ShopPanel.SetActive(false);
        FreeCashPanel.SetActive(true);
        RewaredPanel.SetActive(false);
    }
    public void RewaredPanelEnable()
    {
        ClosePanel.SetActive(true);
        StarterPackPanel.SetActive(false);
        ShopPanel.SetActive(false);
        FreeCashPanel.SetActive(false);
        RewaredPanel.SetActive(true);
    }
    public void CloseAll()
    {
        ClosePanel.SetActive(false);
    }
    public void OpenPanel()
    {
        ClosePanel.SetActive(true);
    }
}
