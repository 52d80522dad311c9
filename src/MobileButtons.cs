/*
 * Holds the play scene's HUD objects for scripts that have no references of their own: GameManager
 * shows XP awards through AddXPText, and each car's collisions reach the Criminal_Crash component
 * on CrashScript.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scene-wide holder of the play scene HUD that the driving scripts write to.
/// </summary>
public class MobileButtons : MonoBehaviour
{
    public static MobileButtons instance;

    [Header("Alerts")]
    public GameObject RedPanel;
    public GameObject SaffetyP;
    public Text SaffetyText;
    public GameObject SaffetyPanel;
    public Text StatCrash;
    public GameObject MaxSpeed;
    public Text MaxSpeedText;
    public GameObject MaxSpeedScript;
    public GameObject CrashtPanel;
    public Text CrashText;
    /// <summary>
    /// Must carry a Criminal_Crash component, which NewFeatures_Car fetches on every collision.
    /// </summary>
    public GameObject CrashScript;
    public GameObject RedLightPanel;
    public Text RedLightText;

    [Header("Controls")]
    public GameObject gasButton;
    public GameObject handbrakeButton;
    public GameObject leftButton;
    public GameObject rightButton;
    public GameObject ControlsButton;

    [Header("Loading")]
    public GameObject LoadingBar;
    public GameObject Loading;

    [Header("Round")]
    public Text Countdown;
    public GameObject GameOver;
    public Text GameOver_Time;
    public Text GameOver_TotalKM;
    public Text GameOver_TotalPay;
    public Text GameOver_CustomerText;

    [Header("Taximeter")]
    public GameObject TaximeterKM;
    public GameObject TaximeterMoney;
    public GameObject AddSecondText;
    public GameObject AddCashText;
    public GameObject AddXPText;

    void Awake()
    {
        // Set in Awake so other scripts can use it from their Start on; with two such objects, the
        // one awakened last wins.
        instance = this;
    }
}
