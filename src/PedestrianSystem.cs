/*
 * Runs the taxi round: each frame it counts down the remaining time and checks whether the player
 * car is stopped close to the waiting pedestrian model or the drop-off point. If so, it fills a
 * loading bar over about three seconds and then switches stage. GetTargetAndPlace chooses a pickup
 * point near the car and a drop-off point 300 to 500 units away, spawns a random pedestrian and
 * points the car's arrow at it. GetPedestrianPos reports the stage by returning the model while it
 * exists and the drop-off point after it is destroyed. On the way to the drop-off, Update turns
 * distance driven into KM and a fare, which delivery adds to totals, saved cash and chapter XP;
 * when the countdown hits zero, time freezes and GameOver fills the summary panel once.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Linq;
using GooglePlayGames;

public class PedestrianSystem : MonoBehaviour
{
    public UnityAddFree Unityaddfree;
    public ADSManager AdsManager;
    public ADSRandom Adsrandom;
    public static TransformClientCar transformClientCar;
    /// <summary>
    /// When isFreeMod is true, Start and GameOver return at once and Update stops after its first
    /// check, so no pedestrians, timer or fare run. isChaptter makes each delivery also add XP and
    /// cash to Chaptter.instance.
    /// </summary>
    public bool isFreeMod, isChaptter;
    /// <summary>
    /// Assigned in Awake, so it points at whichever instance woke last.
    /// </summary>
    public static PedestrianSystem instance;

	[Space]
    public GameObject PedestrianPlacePrefab;	
	
    /// <summary>
    /// Pickup candidates. GetTargetAndPlace prefers those within pedestrianMaxDistance of the car,
    /// other than the previous pickup. The list must not be empty, or the nearest-point fallback
    /// leaves the target null and the spawn fails.
    /// </summary>
    [HeaderAttribute("Yaya Pozisyonları")]
    public List<Transform> PedestrianPoss = new List<Transform>(); // Yayaların olduğu noktalar
    /// <summary>
    /// Drop-off candidates. At least one must lie minDistance or more from the car when a new
    /// customer is chosen, otherwise the fallback picks from an empty list and throws.
    /// </summary>
    [Header("Yaya Hedefleri")]
    public List<Transform> PedestrianTargetPoss = new List<Transform>(); // Yaya hedeflerinin olduğu noktalar
    /// <summary>
    /// One of these is instantiated at random per customer. Update expects an Animator with an
    /// "isWave" bool and a PedestrianType component on it.
    /// </summary>
    public List<GameObject> PedestrianModels = new List<GameObject>(); // Yaya Modelleri

    [HideInInspector]
    public Transform PlayerCar = null; // Oyuncu aracı

    /// <summary>
    /// Fetched from the car's Drivetrain in GetTargetAndPlace. Its Target moves from the model to
    /// Pedestrian_Place at pickup.
    /// </summary>
    Arrow PlayerCarArrowScript = null; // Araçtaki ok scripti

    [HideInInspector]
    public Transform Pedestrian_Target = null; // Yayayı alma noktası
    [HideInInspector]
    public Transform Pedestrian_Place = null; // Yayayı bırakma noktası

    /// <summary>
    /// Non-null only while a pedestrian waits. Once it is destroyed at pickup, GetPedestrianPos
    /// falls through to Pedestrian_Place, which is how the ride stage is detected.
    /// </summary>
    [HideInInspector]
    public Transform Pedestrian_Model = null; // Oluşturulacak model

    private Animator Pedestrian_Animator = null; // Yaya animasyonu

    /// <summary>
    /// Marker spawned at the drop-off point at pickup and destroyed on delivery.
    /// </summary>
    private Transform Pedestrian_Place_Model = null;

    private bool startLoading = false; // şoför yaklaştı mı?
    /// <summary>
    /// Stays true for 2 seconds after a stage change. This stops a car still standing next to the
    /// new target from starting another load at once.
    /// </summary>
    private bool isLoadingFinished = false; // yolcu alma/ bırakma bitti mi?
    private float loadingValue = 0f;
    private float cooldownTimer = 0;
    [HideInInspector]
    public float distanceTravelled = 0;
    [HideInInspector]
    public bool isReverse = false;
    [HideInInspector]
    public Vector3 lastPosition;

    [HideInInspector]
    public float KM, revenueCoin;
    private bool isGameOvered;
    [Space]
    private float pedestrianMaxDistance = 60f;

    public float TotalTimer;
    public float totalKM;
    public float totalPay;
    public int CustomerCount;

    System.Random rndm = new System.Random();

    /// <summary>
    /// Preferred distance band for the drop-off point, measured from the car at the moment the new
    /// customer is chosen.
    /// </summary>
    float minDistance = 300;
    float maxDistance = 500;

    private bool ReklamControl;
    private bool MusteriAlindimi;

    /// <summary>
    /// Overwritten in Start with the bar's layout size, so that size counts as full progress.
    /// </summary>
    private float loadingBarMaxValueX = 400f;
    private float loadingBarMaxValueY = 400f;

    private int TransCar;

    /// <summary>
    /// Ratio used in the KM formula in Update; OneUnit world units count as OneMeter.
    /// </summary>
    float OneMeter = 1;
    float OneUnit = 2.01f;

    [HideInInspector]
    public string kmString = string.Empty;
    [HideInInspector]
    private float TaximeterStartingPrice = 10f;


    private Missions missions;

    public int MusteriSayi;

    private Transform LastPedestrian;

    /// <summary>
    /// Seconds left in the round. Each delivery adds CustomerTime_Drop, and reaching zero ends the
    /// game.
    /// </summary>
    public float CountdownStarting = 145;
    private int CustomerTime_Drop = 70;
    private int CustomerTime_Take = 70;

    private void Awake()
    {
        instance = this;
    }

    // Start is called before the first frame update
    void Start()
    {
        if (isFreeMod)
            return;

        // PlayerCar and MobileButtons.instance must exist by now, because GetTargetAndPlace reads
        // the car's position.
        loadingBarMaxValueX = MobileButtons.instance.LoadingBar.GetComponent<RectTransform>().sizeDelta.x;
        loadingBarMaxValueY = MobileButtons.instance.LoadingBar.GetComponent<RectTransform>().sizeDelta.y;

        GetTargetAndPlace();
        // No route is drawn while heading to a pickup. NaviMiniMap draws one only after pickup.
        ClearMiniMap();

        if (isFreeMod)
            AdsManager.RequestInterstitial();
    }

    public void statsSave()
    {
        // Adds to the stored lifetime totals, so each call counts the current totals again.
        ZPlayerPrefs.SetFloat("TotalDrivingDis", ZPlayerPrefs.GetFloat("TotalDrivingDis") + totalKM);
        ZPlayerPrefs.SetInt("TotalPlayTime", ZPlayerPrefs.GetInt("TotalPlayTime") + (int)TotalTimer);
    }

    private void GameOver()
    {
        if (isFreeMod)
            return;

        // Counts the KM of a ride still in progress when time ran out.
        totalKM += KM; 

        MobileButtons.instance.GameOver_Time.text = "Time : <color=orange>" + (int)TotalTimer + "</color>";
        // "000.000" pads, so 5.5 KM shows as "005.500"; "$0.00" shows 12.3 as "$12.30".
        MobileButtons.instance.GameOver_TotalKM.text = "Total KM : <color=orange>" + totalKM.ToString("000.000") + "</color>";
        MobileButtons.instance.GameOver_TotalPay.text = "Total Pay : <color=orange>" + totalPay.ToString("$0.00") + "</color>";
        MobileButtons.instance.GameOver_CustomerText.text = "Customer : <color=orange>" + CustomerCount.ToString() + "</color>";

        ZPlayerPrefs.SetFloat("TotalDrivingDis", ZPlayerPrefs.GetFloat("TotalDrivingDis") + totalKM);
        ZPlayerPrefs.SetInt("TotalPlayTime", ZPlayerPrefs.GetInt("TotalPlayTime") + (int)TotalTimer);

        MobileButtons.instance.GameOver.SetActive(true);
        // Update checks this flag because the zero-countdown branch runs every frame after time is
        // frozen.
        isGameOvered = true;

        return;
    }

    // Update is called once per frame
    void Update()
    {
        if(TransCar == 1)
        {
            TransformClientCar.instance.StartButton();
        }

        if (isFreeMod)
            return;


        #region Time
        // Both timers use scaled deltaTime, so once timeScale is 0 they stop advancing.
        CountdownStarting -= Time.deltaTime;
        TotalTimer += Time.deltaTime;

        if (CountdownStarting <= 0)
            CountdownStarting = 0;

        MobileButtons.instance.Countdown.text = ((int)CountdownStarting).ToString();

        if (CountdownStarting <= 0)
        {
            MobileButtons.instance.Countdown.text = "0";
            Time.timeScale = 0;

            if (!isGameOvered)
                GameOver();
        }
        #endregion

        // Cooldown after a stage change: isLoadingFinished clears 2 seconds later.
        if (isLoadingFinished)
        {
            cooldownTimer += Time.deltaTime;

            if (cooldownTimer > 2)
            {
                isLoadingFinished = false;
                cooldownTimer = 0;
            }
        }

        if (startLoading && !isLoadingFinished)
        {
            // MusteriAlindimi is true only between pickup and delivery, and ReklamControl is reset
            // on delivery. So this runs on the first frame of each drop-off load. It calls AdsRan,
            // counts the customer and saves.
            if(!ReklamControl && MusteriAlindimi == true)
            {
                Adsrandom.AdsRan();
                ReklamControl = true;

                MusteriSayi++;
                PlayerPrefs.SetInt("PlayerMusteriSayi", MusteriSayi);
                SavePosition.instance.Save();
            }

            // Driving controls are hidden by scaling them to zero while loading. They come back
            // when loading completes or is abandoned.
            if (MobileButtons.instance.ControlsButton.transform.localScale != Vector3.zero)
            {
                MobileButtons.instance.ControlsButton.transform.localScale = Vector3.zero;
            }


            // Growing by deltaTime/3 makes the bar full after three seconds.
            loadingValue += Time.deltaTime / 3f;


            // Holds handbrake input at full every frame of the load.
            MobileButtons.instance.handbrakeButton.GetComponent<UIController>().input = 1f;



            if (loadingValue <= 1f)
            {
                // With a 400-wide bar, 1.5 seconds in gives 0.5, so the width is 200.
                MobileButtons.instance.LoadingBar.GetComponent<RectTransform>().sizeDelta =
                    new Vector2(loadingBarMaxValueX * loadingValue, loadingBarMaxValueY);
            }
            else
            {
                if (MobileButtons.instance.ControlsButton.transform.localScale != Vector3.one)
                {
                    MobileButtons.instance.ControlsButton.transform.localScale = Vector3.one;
                }



                // yüklendi, section değiştir
                if (GetPedestrianPos() == Pedestrian_Model) // müşteri alındı
                {
                    Destroy(Pedestrian_Model.gameObject);
                    PlayerCarArrowScript.Target = Pedestrian_Place;

                    // Marks the drop-off point visibly for the ride.
                    GameObject go = Instantiate(PedestrianPlacePrefab, Pedestrian_Place.position, Pedestrian_Place.rotation);
                    // Resets the meter's reference point so distance counts from where the
                    // customer boarded.
                    lastPosition = PlayerCar.transform.position;
                    Pedestrian_Place_Model = go.transform;
                    isLoadingFinished = true;
                    distanceTravelled = 0f;
                    KM = 0f;
                    revenueCoin = 0f;

                    MusteriAlindimi = true;
                    // Each pickup gives the countdown 70 more seconds too.
                    CountdownStarting += CustomerTime_Take;
                    // -100 is below both the XP check (> -1) and the cash checks (> -10), so only
                    // the added seconds pop up and no cash is saved.
                    StartCoroutine(Displays(CustomerTime_Take, -100, -100));
                    NaviMiniMap(PlayerCar.position, Pedestrian_Place.position);
					
					// Achievements unlock only when Play Games is signed in. The flag is saved
					// either way, so an unlock missed while signed out is not retried.
					if (ZPlayerPrefs.GetInt("FirstCustomer") != 1){
                        if (PlayGamesPlatform.Instance.IsAuthenticated())
                            PlayGamesPlatform.Instance.UnlockAchievement("ACHIEVEMENT_FIRST_CUSTOMER_ID", (bool b) => {

                            });
						ZPlayerPrefs.SetInt("FirstCustomer", 1);
					}

                    // TotalCustomer grows only on delivery, so reading 9 at a pickup means this is
                    // the tenth customer.
                    if (ZPlayerPrefs.GetInt("TotalCustomer") == 9 && ZPlayerPrefs.GetInt("TenCustomer") != 1)
                    {
                        if (PlayGamesPlatform.Instance.IsAuthenticated())
                            PlayGamesPlatform.Instance.UnlockAchievement("ACHIEVEMENT_TENTH_CUSTOMER_ID", (bool b) => {

                            });
                        ZPlayerPrefs.SetInt("TenCustomer", 1);
                    }

                    // Reading the model after Destroy still works because Unity destroys objects
                    // at the end of the frame.
                    GameManager.instance.OnGetPedestrian(Pedestrian_Model.gameObject.GetComponent<PedestrianType>()._index);

                }
                else if (GetPedestrianPos() == Pedestrian_Place) // müşteri bırakıldı
                {
                    // Clearing both flags arms the once-per-ride block above for the next
                    // customer.
                    ReklamControl = false;
                    MusteriAlindimi = false;

                    Destroy(Pedestrian_Place_Model.gameObject);
                    CountdownStarting += CustomerTime_Drop;
                    totalKM += KM;
                    totalPay += revenueCoin;


                    if (isChaptter)
                    {
                        // Chapter progress gets the delivery XP from NewFeatures and the ride's
                        // full fare.
                        Chaptter.instance.Xp += NewFeatures.instance.PedestrianIsWasLeaved;
                        Chaptter.instance.Cash += revenueCoin;
                    }

                    StartCoroutine(Displays(CustomerTime_Drop, revenueCoin, NewFeatures.instance.PedestrianIsWasLeaved));
                    // Spawns the next customer around the car's current position, excluding the
                    // pickup point just used.
                    GetTargetAndPlace();

                    CustomerCount = CustomerCount + 1;
                    // The lifetime count is persisted. The third-customer achievement triggers
                    // only when it becomes exactly 3.
                    int newValue = ZPlayerPrefs.GetInt("TotalCustomer") + 1;
                    ZPlayerPrefs.SetInt("TotalCustomer", newValue);
                    if (newValue == 3 && ZPlayerPrefs.GetInt("ThirdCustomer") != 1)
                    {
                        if (PlayGamesPlatform.Instance.IsAuthenticated())
                            PlayGamesPlatform.Instance.UnlockAchievement("ACHIEVEMENT_THIRD_CUSTOMER_ID", (bool b) => {

                            });
                        ZPlayerPrefs.SetInt("ThirdCustomer", 1);
                    }

                    ClearMiniMap();
                }

                // Shared end of both stages: hides the bar and stops loading until the car
                // qualifies again.
                cooldownTimer = 0;
                MobileButtons.instance.Loading.SetActive(false);
                loadingValue = 100f;
                startLoading = false;
            }
        }

        // Returns while neither a model nor a drop-off point exists, as in free mode where
        // GetTargetAndPlace never runs.
        if (GetPedestrianPos() == null)
            return;

        if (Pedestrian_Model != null)
        {
            // Uses the model's own height so the pedestrian turns toward the car without tilting.
            Pedestrian_Model.LookAt(new Vector3(PlayerCar.position.x,
               Pedestrian_Model.position.y,
               PlayerCar.position.z));
        }

        float distance = Vector3.Distance(GetPedestrianPos().position, PlayerCar.position);

        if (GetPedestrianPos() == Pedestrian_Place)
        {
            // Meter runs only during a ride. Each frame adds the distance moved since the previous
            // frame.
            distanceTravelled += Vector3.Distance(PlayerCar.transform.position, lastPosition);
            lastPosition = PlayerCar.transform.position;
            // Example: 402 units traveled gives 402 × 1 / 2.01 / 100 = 2 KM. The fare is 61 × 2 =
            // 122, rounded to one decimal, plus the 10 base, so 132, shown as "$132.00".
            KM = distanceTravelled * OneMeter / OneUnit / 100f;
            MobileButtons.instance.TaximeterKM.GetComponent<Text>().text = "KM: " + KM.ToString("00.00");
            revenueCoin = 61 * KM;
            revenueCoin = (TaximeterStartingPrice + Mathf.Round(revenueCoin * 10.0f) / 10.0f);

            // Only language 1 uses a different label. Any language value outside 0–3 leaves the
            // fare text unchanged.
            if (LanguageManager.instance.CurLanguage == 0)
                MobileButtons.instance.TaximeterMoney.GetComponent<Text>().text = "Price: " + revenueCoin.ToString("$0.00");
            else if (LanguageManager.instance.CurLanguage == 1)
                MobileButtons.instance.TaximeterMoney.GetComponent<Text>().text = "Fiyat: " + revenueCoin.ToString("$0.00");
            else if (LanguageManager.instance.CurLanguage == 2)
                MobileButtons.instance.TaximeterMoney.GetComponent<Text>().text = "Price: " + revenueCoin.ToString("$0.00");
            else if (LanguageManager.instance.CurLanguage == 3)
                MobileButtons.instance.TaximeterMoney.GetComponent<Text>().text = "Price: " + revenueCoin.ToString("$0.00");

        }

        // The waiting pedestrian waves while the car is more than 6 units away and stops once it
        // is closer.
        if (distance > 6f)
        {
            // Yaya (Animation)
            if (GetPedestrianPos() == Pedestrian_Model)
            {
                if (!Pedestrian_Animator.GetBool("isWave"))
                {
                    Pedestrian_Animator.SetBool("isWave", true);
                }
            }
        }
        else
        {
            if (GetPedestrianPos() == Pedestrian_Model)
            {
                if (Pedestrian_Animator.GetBool("isWave"))
                {
                    Pedestrian_Animator.SetBool("isWave", false);
                }

                // This branch runs only at 6 units or less. Loading also needs the car nearly
                // stopped, with speed below 0.1.
                if (distance < 8.2f && PlayerCar.GetComponent<Drivetrain>().speed < 0.1f)
                {
                    // Checking the Loading panel keeps the load from restarting every frame while
                    // the car waits.
                    if (!MobileButtons.instance.Loading.activeSelf && !isLoadingFinished)
                    {
                        NewFeatures.instance.isGripBrake = true;
                        // Brad clears the grip brake two seconds later.
                        Invoke("Brad", 2f);
                        MobileButtons.instance.Loading.SetActive(true);
                        loadingValue = 0f;

                        startLoading = true;
                    }
                }
                else
                {
                    // Moving or pulling away drops the progress. The bar goes back to zero, and
                    // the next stop starts the full three seconds again.
                    if (MobileButtons.instance.ControlsButton.transform.localScale != Vector3.one)
                    {
                        MobileButtons.instance.ControlsButton.transform.localScale = Vector3.one;
                    }

                    MobileButtons.instance.Loading.SetActive(false);
                    loadingValue = 0f;

                    MobileButtons.instance.LoadingBar.GetComponent<RectTransform>().sizeDelta =
                        new Vector2(0f, loadingBarMaxValueY);

                    startLoading = false;
                }
            }
            else if (GetPedestrianPos() == Pedestrian_Place)
            {
                // Same start and reset rules as the pickup, applied at the drop-off point.
                if (distance < 8.2f && PlayerCar.GetComponent<Drivetrain>().speed < 0.1f)
                {
                    if (!MobileButtons.instance.Loading.activeSelf && !isLoadingFinished)
                    {
                        NewFeatures.instance.isGripBrake = true;
                        Invoke("Brad", 2f);
                        MobileButtons.instance.Loading.SetActive(true);
                        loadingValue = 0f;

                        startLoading = true;
                    }
                }
                else
                {
                    if (MobileButtons.instance.ControlsButton.transform.localScale != Vector3.one)
                    {
                        MobileButtons.instance.ControlsButton.transform.localScale = Vector3.one;
                    }

                    MobileButtons.instance.Loading.SetActive(false);
                    loadingValue = 0f;

                    MobileButtons.instance.LoadingBar.GetComponent<RectTransform>().sizeDelta =
                        new Vector2(0f, loadingBarMaxValueY);

                    startLoading = false;
                }
            }
        }
    }

    /// <summary>
    /// Called by name through Invoke two seconds after a load starts.
    /// </summary>
    public void Brad()
    {
        NewFeatures.instance.isGripBrake = false;
    }

    /// <summary>
    /// Shows the added seconds at once. After 0.8 seconds it saves cash and shows the XP popup;
    /// after another 0.8 seconds it shows the cash popup. Cash is truncated to an int, so 132.7
    /// adds 132.
    /// </summary>
    IEnumerator Displays(int second, float revenue, int _xp)
    {
        DisplayAddSecond(second); // Add_Second_Controller

        yield return new WaitForSeconds(0.8f);

        if(revenue > -10)
            ZPlayerPrefs.SetInt("Cash", ZPlayerPrefs.GetInt("Cash") + (int)revenue);
        if(_xp > -1)
        {
            // Language values outside 0–3 show no XP popup.
            if(LanguageManager.instance.CurLanguage == 0)
            {
                GameManager.instance.DisplayAddXP(_xp, "Customer");
            }
            else if(LanguageManager.instance.CurLanguage == 1)
            {
                GameManager.instance.DisplayAddXP(_xp, "Müşteri Teslim");
            }
            else if (LanguageManager.instance.CurLanguage == 2)
            {
                GameManager.instance.DisplayAddXP(_xp, "Customer");
            }
            else if (LanguageManager.instance.CurLanguage == 3)
            {
                GameManager.instance.DisplayAddXP(_xp, "Customer");
            }
        }
        yield return new WaitForSeconds(0.8f);

        if(revenue > -10)
            DisplayAddCash(revenue); // Add_Cash_Controller
    }

    void DisplayAddSecond(int second)
    {
        // Each popup stays visible for four seconds, then Deactive hides it.
        MobileButtons.instance.AddSecondText.GetComponent<Text>().text = "+" + second + " S";
        MobileButtons.instance.AddSecondText.SetActive(true);
        StartCoroutine(Deactive(MobileButtons.instance.AddSecondText, 4f));
    }

    void DisplayAddCash(float cash)
    {
        MobileButtons.instance.AddCashText.GetComponent<Text>().text = "+" + cash.ToString("$0.00");
        MobileButtons.instance.AddCashText.SetActive(true);
        StartCoroutine(Deactive(MobileButtons.instance.AddCashText, 4f));
    }

    IEnumerator Deactive(GameObject g, float time)
    {
        yield return new WaitForSeconds(time);
        g.SetActive(false);
    }

    /// <summary>
    /// Prefers the model, so the drop-off point counts only after pickup. Unity's null check treats
    /// a destroyed model as null.
    /// </summary>
    Transform GetPedestrianPos()
    {
        if (Pedestrian_Model != null)
            return Pedestrian_Model;
        else if (Pedestrian_Place != null)
            return Pedestrian_Place;
        return null;
    }

    void GetTargetAndPlace()
    {
        // Clears the meter so a fresh ride starts from zero.
        distanceTravelled = 0;
        KM = 0;
        revenueCoin = 0;

        List<Transform> _closeTarget = new List<Transform>();

        // Collects pickup points within pedestrianMaxDistance. The previous pickup is left out so
        // the same spot is not reused twice in a row.
        for (int i = 0; i < PedestrianPoss.Count; i++)
        {
            float distance = Vector3.Distance(PlayerCar.position, PedestrianPoss[i].position);

            if (distance <= pedestrianMaxDistance)
            {
                if (LastPedestrian != null)
                {
                    if (PedestrianPoss[i] != LastPedestrian)
                        _closeTarget.Add(PedestrianPoss[i]);
                }
                else
                {
                    _closeTarget.Add(PedestrianPoss[i]);
                }
            }
        }

        if (_closeTarget.Count > 0)
            Pedestrian_Target = _closeTarget[rndm.Next(_closeTarget.Count)];
        else // yakında bir nokta seçilemediyse en yakındaki noktayı seçiyor
        {
            Transform _nearestTarget = null;

            for (int i = 0; i < PedestrianPoss.Count; i++)
            {
                if (i == 0)
                {
                    _nearestTarget = PedestrianPoss[i];
                }
                else if (Vector3.Distance(PlayerCar.position, PedestrianPoss[i].position) < 
                    Vector3.Distance(PlayerCar.position, _nearestTarget.position))
                {
                    _nearestTarget = PedestrianPoss[i];
                }
            }
            Pedestrian_Target = _nearestTarget;
        }

        LastPedestrian = Pedestrian_Target;
        _closeTarget.Clear();

        for (int i = 0; i < PedestrianTargetPoss.Count; i++)
        {
            float distance = Vector3.Distance(PlayerCar.position, PedestrianTargetPoss[i].position);

            // Prefers drop-off points 300 to 500 units away. Failing that, it takes any point at
            // least 300 away.
            if (distance >= minDistance && distance <= maxDistance)
            {
                _closeTarget.Add(PedestrianTargetPoss[i]);
            }
        }

        if (_closeTarget.Count > 0)
            Pedestrian_Place = _closeTarget[rndm.Next(_closeTarget.Count)];
        else
        {
            for (int i = 0; i < PedestrianTargetPoss.Count; i++)
            {
                float distance = Vector3.Distance(PlayerCar.position, PedestrianTargetPoss[i].position);

                if (distance >= minDistance)
                {
                    _closeTarget.Add(PedestrianTargetPoss[i]);
                }
            }

            Pedestrian_Place = _closeTarget[rndm.Next(_closeTarget.Count)];
        }

        // The random model spawns at the chosen pickup point, facing the same way.
        GameObject go = Instantiate(PedestrianModels[rndm.Next(PedestrianModels.Count)], Pedestrian_Target.position, Pedestrian_Target.rotation);

        Pedestrian_Model = go.transform;
        Pedestrian_Animator = go.GetComponent<Animator>();

        PlayerCarArrowScript = PlayerCar.GetComponent<Drivetrain>().ArrowScript;
        // Points the car's arrow at the new pedestrian and makes sure the arrow is showing.
        PlayerCarArrowScript.Target = Pedestrian_Model;

        PlayerCarArrowScript.enabled = true;
    }

    private void ClearMiniMap()
    {
        // A LineRenderer with zero positions draws nothing, so this hides the route.
        MiniMapNavigation.instance._line.positionCount = 0;
    }

    private void NaviMiniMap(Vector3 _StartPos, Vector3 _FinishPos)
    {
        MiniMapNavigation.instance.Nav(_StartPos, _FinishPos);
    }
}
