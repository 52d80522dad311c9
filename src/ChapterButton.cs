/*
 * Holds the scene's result and goal-tracking UI references in one place; Chaptter and StatsChapter
 * reach them through the static instance to fill texts and show panels.
 */
using UnityEngine.UI;
using UnityEngine;

public class ChapterButton : MonoBehaviour
{
    public static ChapterButton instance;
	public Text Chapter_Status;
	public Text Chapter_Time;
	public Text Chapter_TotalKM;
	public Text Chapter_TotalPay;
	public Text Chapter_CustomerText;
	public GameObject Complete;
	public GameObject Failed;

	public GameObject StandartPanel;
	public GameObject TimeTrailPanel;
	public GameObject RedLightPanel;
	public GameObject CrashPanel;
	public GameObject RcTipeXpPanel;
	public GameObject RcTipeCashPanel;
	public GameObject ChallancePanel;
	

	public Text StandartPanelText;
	public Text TimeTrailPanelText;
	public Text RedLightPanelText;
	public Text CrashPanelText;
	public Text RcTipeXpPanelText;
	public Text RcTipeCashPanelText;
	public Text ChallancePanelText;

	public Text StandartPanelCheckText;
	public Text RedLightPanelCheckText;
	public Text CrashPanelCheckText;
	public Text RcTipeXpPanelCheckText;
	public Text RcTipeCashPanelCheckText;
	public Text ChallancePanelCheckText;

	public GameObject FinialPanel;

	/// <summary>
	/// Sets the static instance in Awake so other scripts can use it from their own Start, which
	/// Unity runs after the Awake of every active object at scene load.
	/// </summary>
	void Awake()
	{
		instance = null;
		instance = this;
	}
}
