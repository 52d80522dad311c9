/*
 * Fills the result panel's summary texts from PedestrianSystem's trip figures and adds this trip's
 * distance and time to running totals in ZPlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class StatsChapter : MonoBehaviour
{
    
    int totalKM;
    int TotalTimer;
    int CustomerCount;

    void Start()
    {
        // Needs the ChapterButton and PedestrianSystem instances to be set. Distance uses
        // "000.000", so 12.3456 shows as 012.346, and the timer is cut to a whole number.
        ChapterButton.instance.Chapter_Time.text = "Time : <color=orange>" + (int)PedestrianSystem.instance.TotalTimer + "</color>";
        ChapterButton.instance.Chapter_TotalKM.text = "Total KM : <color=orange>" + PedestrianSystem.instance.totalKM.ToString("000.000") + "</color>";
        ChapterButton.instance.Chapter_TotalPay.text = "Total Pay : <color=orange>" + PedestrianSystem.instance.totalPay.ToString("$0.00") + "</color>";
        ChapterButton.instance.Chapter_CustomerText.text = "Customer : <color=orange>" + PedestrianSystem.instance.CustomerCount.ToString() + "</color>";
    }

    /// <summary>
    /// Awake runs once per enable, so each scene load adds this trip's distance and time exactly
    /// once.
    /// </summary>
    void Awake()
    {
        ZPlayerPrefs.SetFloat("TotalDrivingDis", ZPlayerPrefs.GetFloat("TotalDrivingDis") + PedestrianSystem.instance.totalKM);
        // The cast drops the fraction, so a timer of 59.9 adds 59.
        ZPlayerPrefs.SetInt("TotalPlayTime", ZPlayerPrefs.GetInt("TotalPlayTime") + (int)PedestrianSystem.instance.TotalTimer);
    }

}
