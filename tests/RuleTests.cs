/*
 * Drives the game through the shared test harness and checks the rules behind its main features:
 * daily bonus timing, purchases refused for lack of cash, challenge tiers, fuel, parking sensors,
 * chapter outcomes, offer and pack rotation, ads, the rating prompt, the download event,
 * achievements, language, graphics, tuning, intro panels, social rewards, traffic alerts and small
 * garage helpers. Each test starts with Launch and uses Relaunch to check what survives a restart.
 * Saved state is arranged through PlayerPrefs and ZPlayerPrefs keys, and results are read back
 * from the same stores or from the active state of UI objects. Step advances game time so timers
 * and coroutines can run.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests : GameTest
{
    /// <summary>
    /// Formats with the invariant culture in the same day-month-year pattern that the parse in
    /// DailyBonusWindows uses, so the stored string reads back the same on any device culture.
    /// </summary>
    static string HoursAgo(double hours) =>
        DateTime.Now.AddHours(-hours).ToString("dd.MM.yyyy HH.mm.ss", CultureInfo.InvariantCulture);

    /// <summary>
    /// Launch alone leaves the starting 200 cash. A claim 23 hours old pays nothing, leaves the
    /// claim time as it was and keeps the bonus panel hidden. At 30 hours with day index 3 the
    /// bonus pays 500 (200 to 700) and moves to day 4. At 50 hours the chain restarts at day 1 and
    /// pays 200 (700 to 900). Day index 7 at 30 hours also restarts at 1 and pays 200.
    /// </summary>
    [Fact]
    public void DailyBonusWindows()
    {
        Launch();
        Assert.Equal(200, ZPlayerPrefs.GetInt("Cash"));

        string lastClaim = HoursAgo(23);
        ZPlayerPrefs.SetString("dailyDate", lastClaim);
        Relaunch();
        Assert.Equal(200, ZPlayerPrefs.GetInt("Cash"));
        Assert.False(Find<DailyBonusSystem>().DailyBonusObject.activeSelf);
        Assert.Equal(lastClaim, ZPlayerPrefs.GetString("dailyDate"));

        ZPlayerPrefs.SetInt("dailyDateDayIndex", 3);
        ZPlayerPrefs.SetString("dailyDate", HoursAgo(30));
        Relaunch();
        Assert.Equal(700, ZPlayerPrefs.GetInt("Cash"));
        Assert.Equal(4, ZPlayerPrefs.GetInt("dailyDateDayIndex"));
        Assert.True(Find<DailyBonusSystem>().Day4_Tick.activeSelf);
        Assert.False(Find<DailyBonusSystem>().Day5_Tick.activeSelf);

        ZPlayerPrefs.SetString("dailyDate", HoursAgo(50));
        Relaunch();
        Assert.Equal(900, ZPlayerPrefs.GetInt("Cash"));
        Assert.Equal(1, ZPlayerPrefs.GetInt("dailyDateDayIndex"));

        ZPlayerPrefs.SetInt("dailyDateDayIndex", 7);
        ZPlayerPrefs.SetString("dailyDate", HoursAgo(30));
        Relaunch();
        Assert.Equal(1100, ZPlayerPrefs.GetInt("Cash"));
        Assert.Equal(1, ZPlayerPrefs.GetInt("dailyDateDayIndex"));
        Assert.False(Find<DailyBonusSystem>().Day2_Tick.activeSelf);

        // The claim time is stored in the Gregorian calendar whatever the device's culture.
        CultureInfo.CurrentCulture = new CultureInfo("th-TH");
        ZPlayerPrefs.SetString("dailyDate", HoursAgo(30));
        Relaunch();
        // Resets the culture before parsing, so the check does not depend on the Thai setting used
        // for the launch.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        DateTime claimed = DateTime.ParseExact(ZPlayerPrefs.GetString("dailyDate"), "dd.MM.yyyy HH.mm.ss", CultureInfo.InvariantCulture);
        // A one-minute window allows for the time that passes between the claim and this check.
        Assert.InRange(claimed, DateTime.Now.AddMinutes(-1), DateTime.Now);
    }

    /// <summary>
    /// Each purchase is tried with a balance it must refuse. PulYoxdu is shown each time and
    /// nothing changes. The fuel case also checks that the count of 3 and the 4999 cash stay the
    /// same.
    /// </summary>
    [Fact]
    public void TooLittleCashBuysNothing()
    {
        Launch();
        Cash(5499);
        FreeModEnable free = Find<FreeModEnable>();
        free.FreeModSatinAl();
        Assert.True(free.PulYoxdu.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("FreeModSop"));

        ChallanceGarage challenge = Find<ChallanceGarage>();
        Cash(9999);
        challenge.ButtonEvents("Challance10K");
        Assert.True(challenge.PulYoxdu.activeSelf);
        Assert.False(challenge.ChallanceLoading.activeSelf);

        Benzin fuel = Find<Benzin>();
        Cash(4999);
        ZPlayerPrefs.SetInt("Benzin", 3);
        fuel.BuyFuel();
        Assert.True(fuel.PulYoxdu.activeSelf);
        Assert.Equal(3, ZPlayerPrefs.GetInt("Benzin"));
        Assert.Equal(4999, ZPlayerPrefs.GetInt("Cash"));
    }

    /// <summary>
    /// The 100K tier costs exactly the 100000 held and sets format 4. The 2K tier, tried with zero
    /// cash, sets format 0, plays a rewarded video and leaves the balance at 500.
    /// </summary>
    [Fact]
    public void ChallengeTiers()
    {
        Launch();
        ChallanceGarage challenge = Find<ChallanceGarage>();
        Cash(100000);
        challenge.ButtonEvents("Challance100K");
        Assert.Equal(0, ZPlayerPrefs.GetInt("Cash"));
        Assert.Equal(4, PlayerPrefs.GetInt("ChallnceFormat"));

        challenge.ButtonEvents("Challance2K");
        Assert.Equal(0, PlayerPrefs.GetInt("ChallnceFormat"));
        Assert.Equal("rewardedVideo", Advertisement.Shown.Last());
        Assert.Equal(500, ZPlayerPrefs.GetInt("Cash"));
        Assert.Equal(1, PlayerPrefs.GetInt("ChalSelect"));
    }

    /// <summary>
    /// At 37.6 fuel, filling the remaining 62.4 is shown as 62. With 100 cash the purchase leaves
    /// 38 cash and 250 XP. A second purchase with a full tank reports that the tank is full and
    /// takes nothing. At 50 fuel with only 10 cash, the tank ends at 100 and the cash stays at 10.
    /// The fuel panel opens at the station only after the car has stopped.
    /// </summary>
    [Fact]
    public void FuelPriceAndPurchase()
    {
        Launch();
        StartCareer();
        NewFeatures features = NewFeatures.instance;

        SetField(features, "cur_fuel", 37.6f);
        features.CarInPetrol(null);
        Assert.Equal("Full 62$", features.Fuel_PriceText.text);
        Cash(100);
        features.FuelPanel_Buy();
        Assert.Equal(38, ZPlayerPrefs.GetInt("Cash"));
        Assert.Equal(250, ZPlayerPrefs.GetInt("XP"));

        features.FuelPanel_Buy();
        Assert.Equal("Fuel tank is full", features.Fuel_StatusText.text);
        Assert.Equal(38, ZPlayerPrefs.GetInt("Cash"));

        SetField(features, "cur_fuel", 50f);
        Cash(10);
        features.FuelPanel_Buy();
        Assert.Equal(100f, Field<float>(features, "cur_fuel"));
        Assert.Equal(10, ZPlayerPrefs.GetInt("Cash"));
        features.FuelPanel_Close();

        Car.GetComponent<Drivetrain>().speed = 5;
        MoveCar(PlayScene.PetrolStation);
        Step(0.2f);
        Assert.False(features.FuelPanel.activeSelf);
        Car.GetComponent<Drivetrain>().speed = 0;
        Step(0.1f);
        Assert.True(features.FuelPanel.activeSelf);
    }

    /// <summary>
    /// Five seconds of gas plus a 1.1 second step bring the tank to 90. The level is saved under
    /// fuel_ and read back into cur_fuel on the next career start. A precision of 0 compares values
    /// rounded to whole numbers.
    /// </summary>
    [Fact]
    public void FuelLevelIsKept()
    {
        Launch();
        StartCareer();
        TurnEngineOn();
        Press("gasButton", 5);
        Step(1.1f);
        Assert.Equal(90f, PlayerPrefs.GetFloat("fuel_"), 0);

        Relaunch();
        StartCareer();
        Assert.Equal(90f, Field<float>(NewFeatures.instance, "cur_fuel"), 0);
    }

    /// <summary>
    /// Turning the sensor on, then walking the car toward the wall. Bar i counts as lit when i+1
    /// reaches firstLit. At 1.2 that lights bars 4 and 5 only. At 2.5 firstLit is 6, so no bar is
    /// lit and the beep interval is 0.
    /// </summary>
    [Fact]
    public void ParkingSensorBands()
    {
        Launch();
        StartCareer();
        NewFeatures features = NewFeatures.instance;
        features.ParkingSensorButtonClick();
        Image[] front = { features.Front1, features.Front2, features.Front3, features.Front4, features.Front5 };
        Image[] back = { features.Back1, features.Back2, features.Back3, features.Back4, features.Back5 };

        // distance from the front sensor to the wall, first bar lit, beep interval
        var bands = new (float distance, int firstLit, float beep)[] { (0.3f, 1, 0.06f), (0.6f, 2, 0.1f), (1.2f, 4, 0.5f), (1.8f, 5, 0.7f), (2.5f, 6, 0f) };
        foreach (var band in bands)
        {
            // Places the car on the near side of the wall so that the front sensor is
            // band.distance away from it.
            MoveCar(PlayScene.Wall - new Vector3(0, 0, 0.5f + 2.3f + band.distance));
            Step(0.05f);
            for (int i = 0; i < 5; i++)
                Assert.Equal(i + 1 >= band.firstLit, front[i].color != features.DefaultColor);
            Assert.Equal(band.beep, Field<float>(features, "ParkSensorSoundDuration"));
        }

        // In reverse the back sensor looks behind the car.
        DR_Object.instance.ChangeDir();
        // Placed on the far side at 0.85, the back bars from the third on are lit and the second
        // is not, while every front bar stays at the default colour.
        MoveCar(PlayScene.Wall + new Vector3(0, 0, 0.5f + 2.3f + 0.85f));
        Step(0.05f);
        Assert.Equal(features.DefaultColor, back[1].color);
        Assert.NotEqual(features.DefaultColor, back[2].color);
        Assert.All(front, bar => Assert.Equal(features.DefaultColor, bar.color));

        // A second click turns the sensor off and sets the beep interval back to 0.
        features.ParkingSensorButtonClick();
        Assert.False(features.ParkSensorObject.activeSelf);
        Assert.Equal(0f, Field<float>(features, "ParkSensorSoundDuration"));
    }

    /// <summary>
    /// Restarts the game, starts the chapter in the given mode, runs the action that meets or
    /// misses its goal, then waits 6 seconds of game time for the result to show before returning
    /// the status text.
    /// </summary>
    static string PlayChapter(string mode, Action play)
    {
        Relaunch();
        StartChapter(mode);
        play();
        Step(6);
        return ChapterButton.instance.Chapter_Status.text;
    }

    /// <summary>
    /// Moves the car onto the spot and back to the origin, with a 0.1 second step after each move,
    /// so that each pass counts as a separate entry.
    /// </summary>
    static void DriveInAndOut(Vector3 place, int times)
    {
        for (int i = 0; i < times; i++)
        {
            MoveCar(place);
            Step(0.1f);
            MoveCar(Vector3.zero);
            Step(0.1f);
        }
    }

    /// <summary>
    /// Setting Xp to 500 or Cash to 150 wins the chapter. Running past the time limit, entering the
    /// red light three times or hitting the wall three times loses it. MainMenu resets ChChanc to
    /// 0.
    /// </summary>
    [Fact]
    public void ChapterGoalsAreWonOrLost()
    {
        Launch();
        Assert.Equal("Mission Complete", PlayChapter("Xp", () => Chaptter.instance.Xp = 500));
        Relaunch();
        StartChapter("Standart");
        Find<Chaptter>().MainMenu();
        Assert.Equal(0, PlayerPrefs.GetInt("ChChanc"));
        Assert.Equal("Mission Complete", PlayChapter("Cash", () => Chaptter.instance.Cash = 150));
        Assert.Equal("Mission Failed", PlayChapter("TimeTrail", () => Step(101)));
        Assert.True(ChapterButton.instance.Failed.activeSelf);
        // The fail handler logs exactly once, even though the game keeps running after the loss.
        Assert.Single(Engine.Log, line => line == "ChapterFakoEnable");
        // Once decided, a chapter stays decided: a later time-out does not undo a win.
        Assert.Equal("Mission Complete", PlayChapter("TimeTrail", () => { PickUp(); DropOff(); Step(101); }));
        Assert.Equal("Mission Failed", PlayChapter("RedLight", () => DriveInAndOut(PlayScene.RedLight, 3)));
        Assert.Equal("Mission Failed", PlayChapter("Crash", () => DriveInAndOut(PlayScene.Wall, 3)));

        Find<Chaptter>().MainMenu();
        Assert.Equal(0, PlayerPrefs.GetInt("ChChanc"));
    }

    /// <summary>
    /// Three packs rotate in both directions: three NextEnable calls return to pack 0, and two
    /// BackEnable calls from pack 1 reach pack 2. Choosing Crash writes the pack's goals. Pack 0
    /// gives Crash 3, Standart 1 and chapter 4. Pack 1 gives Crash 2 and Standart 2. Pack 2 gives
    /// Crash 1. The pack index survives a relaunch.
    /// </summary>
    [Fact]
    public void ChapterPackPicksItsGoals()
    {
        Launch();
        ChaptterChance packs = Find<ChaptterChance>();
        for (int i = 0; i < 3; i++) packs.NextEnable();
        Assert.True(packs.objects[0].activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("ChChance"));
        Find<ChapterSelect>().ChapterSel("Crash");
        Assert.Equal(3, PlayerPrefs.GetInt("CrashCheckInt"));
        Assert.Equal(1, PlayerPrefs.GetInt("StandartCheckInt"));
        Assert.Equal(4, PlayerPrefs.GetInt("Chapter"));

        packs.NextEnable();
        Relaunch();
        Find<ChapterSelect>().ChapterSel("Crash");
        Assert.Equal(2, PlayerPrefs.GetInt("CrashCheckInt"));
        Assert.Equal(2, PlayerPrefs.GetInt("StandartCheckInt"));

        Find<ChaptterChance>().BackEnable();
        Find<ChaptterChance>().BackEnable();
        Assert.True(Find<ChaptterChance>().objects[2].activeSelf);
        Find<ChapterSelect>().ChapterSel("Crash");
        Assert.Equal(1, PlayerPrefs.GetInt("CrashCheckInt"));
    }

    /// <summary>
    /// After ClickRate, eight clicks reach the free car offer. The next click gives TeklifInt 10
    /// and the one after it gives 2, with MediumPack shown. The tyre picker wraps both ways between
    /// 0 and 2. ChChance going back from 0 lands on 9.
    /// </summary>
    [Fact]
    public void OfferRotationWraps()
    {
        Launch();
        Teklfiler offers = Find<Teklfiler>();
        offers.ClickRate();
        for (int i = 0; i < 8; i++) offers.Click();
        Assert.True(offers.RewaredFreeCar1.activeSelf);
        offers.Click();
        Assert.Equal(10, offers.TeklifInt);
        offers.Click();
        Assert.Equal(2, offers.TeklifInt);
        Assert.True(offers.MediumPack.activeSelf);

        TiresA tires = Find<TiresA>();
        for (int i = 0; i < 3; i++) tires.NextEnable();
        Assert.Equal(0, PlayerPrefs.GetInt("TiresPref"));
        Assert.True(tires.objects[0].activeSelf);
        tires.BackEnable();
        Assert.Equal(2, PlayerPrefs.GetInt("TiresPref"));
        Assert.True(tires.objects[2].activeSelf);
        Find<ChChance>().BackEnable();
        Assert.Equal(9, PlayerPrefs.GetInt("ChChanc"));

        // After the fourth video chest the count starts over.
        PlayerPrefs.SetInt("NextEnable", 4);
        Relaunch();
        Find<ClickOther>().NextClick();
        Step(0.1f);
        TimeEnable chests = UnityEngine.Object.FindObjectsOfType<TimeEnable>().First();
        chests.InterPlus();
        Assert.Equal(1, PlayerPrefs.GetInt("NextEnable"));
        Assert.True(chests.Video2.GetComponent<Button>().interactable);
    }

    /// <summary>
    /// A skipped video pays nothing from either ad button, so cash stays at 200. With AdsPurchase
    /// 2, a career drop-off shows no ad and counts no interstitial. With AdsPurchase 0, a drop-off
    /// in a challenge game still shows no new ad.
    /// </summary>
    [Fact]
    public void AdsRules()
    {
        Launch();
        Advertisement.Result = ShowResult.Skipped;
        Find<UnityAdsButton>().ShowAd();
        Find<UnityAdd>().ShowRewardedAd();
        Assert.Equal(200, ZPlayerPrefs.GetInt("Cash"));
        Advertisement.Result = ShowResult.Finished;

        PlayerPrefs.SetInt("AdsPurchase", 2);
        StartCareer();
        int shown = Advertisement.Shown.Count;
        PickUp();
        DropOff();
        Assert.Equal(shown, Advertisement.Shown.Count);
        Assert.Equal(0, Find<ADSManager>().InterstitialsShown);

        PlayerPrefs.SetInt("AdsPurchase", 0);
        Relaunch();
        MainMenuManager.instance.ButtonEvents("ChallanceGame");
        Step(2);
        shown = Advertisement.Shown.Count;
        PickUp();
        DropOff();
        Assert.Equal(shown, Advertisement.Shown.Count);
    }

    /// <summary>
    /// Watching the ad after a failed chapter shows the loading menu and, one step later, the
    /// garage. There ChChanc and the active ChChance object are both 1.
    /// </summary>
    [Fact]
    public void RewardedContinueAfterFailedChapter()
    {
        Launch();
        StartChapter("Standart");
        Find<UnityRewardedMissonFailed>().ShowAd();
        Assert.True(GameManager.instance.LoadingMenu.activeSelf);
        Step(0.1f);
        Assert.Equal("Garage", Scene);
        Assert.Equal(1, PlayerPrefs.GetInt("ChChanc"));
        Assert.Equal(1, Find<ChChance>().m_CurrentActiveObject);
    }

    /// <summary>
    /// Rating adds 1000 (200 to 1200), grants the first car and opens the app's store page. After
    /// that the dialog stays hidden. With GameCount 1, closing the dialog hides it for the next
    /// launch only, and it shows again on the launch after that.
    /// </summary>
    [Fact]
    public void RatingPrompt()
    {
        Launch();
        Relaunch();
        MainMenuManager.instance.ButtonEvents("Rating_Rate");
        Assert.Equal(1200, ZPlayerPrefs.GetInt("Cash"));
        Assert.Equal(1, ZPlayerPrefs.GetInt("PurchasedCar1"));
        Assert.Contains("market://details?id=" + Application.identifier, Engine.OpenedUrls);
        Relaunch();
        Assert.False(Field<GameObject>(MainMenuManager.instance, "Diglog_Rating").activeSelf);

        PlayerPrefs.SetInt("GameCount", 1);
        Relaunch();
        MainMenuManager.instance.ButtonEvents("Rating_Close");
        Relaunch();
        Assert.False(Field<GameObject>(MainMenuManager.instance, "Diglog_Rating").activeSelf);
        Relaunch();
        Assert.True(Field<GameObject>(MainMenuManager.instance, "Diglog_Rating").activeSelf);
    }

    /// <summary>
    /// A reply of error leaves the flag at 0, so the next launch posts again. A reply of success
    /// sets the flag to 1. Each launch makes exactly one post.
    /// </summary>
    [Fact]
    public void DownloadEventIsSentUntilTheServerAnswersSuccess()
    {
        TestNetwork.Server.PostReply = "error";
        int posts = TestNetwork.Server.Posts;
        Launch();
        Step(0.1f);
        Assert.Equal(posts + 1, TestNetwork.Server.Posts);
        Assert.Equal(0, ZPlayerPrefs.GetInt("SendedDownloadEvent"));

        TestNetwork.Server.PostReply = "success";
        Relaunch();
        Step(0.1f);
        Assert.Equal(posts + 2, TestNetwork.Server.Posts);
        Assert.Equal(1, ZPlayerPrefs.GetInt("SendedDownloadEvent"));
    }

    /// <summary>
    /// Buying a car, making two deliveries from a count of 2 (to 3, then 4) and two fuel purchases
    /// unlock four achievements in this order, each listed once. The second fuel purchase and the
    /// second delivery add nothing new.
    /// </summary>
    [Fact]
    public void AchievementsAreTriedOnce()
    {
        PlayGamesPlatform.Instance.SignInForTest();
        Launch();
        Cash(5000);
        ZPlayerPrefs.SetInt("TotalCustomer", 2);
        MainMenuManager menu = MainMenuManager.instance;
        menu.ButtonEvents("Garage");
        menu.ButtonEvents("Garage_Right");
        menu.ButtonEvents("Garage_Purchase");
        menu.ButtonEvents("Garage_PurchaseDiaglog_Yes");

        StartCareer();
        PickUp();
        DropOff();
        SetField(NewFeatures.instance, "cur_fuel", 50f);
        NewFeatures.instance.FuelPanel_Buy();
        SetField(NewFeatures.instance, "cur_fuel", 50f);
        NewFeatures.instance.FuelPanel_Buy();
        PickUp();
        DropOff();
        Assert.Equal(new[] { "ACHIEVEMENT_ID_FIRST_CAR_PLACEHOLDER", "ACHIEVEMENT_FIRST_CUSTOMER_ID", "ACHIEVEMENT_THIRD_CUSTOMER_ID", "YOUR_FIRST_FUEL_ACHIEVEMENT_ID" },
            PlayGamesPlatform.Instance.Unlocked);
        Assert.Equal(4, ZPlayerPrefs.GetInt("TotalCustomer"));
    }

    /// <summary>
    /// Only on first run is the language taken from the system. Russian maps to 2 and the garage
    /// label is translated. French maps to 0 with English labels. The settings button moves a
    /// stored 3 to 0 and shows English.
    /// </summary>
    [Fact]
    public void LanguageFollowsTheSystemOnFirstRun()
    {
        Language("ru-RU");
        Launch();
        Assert.Equal(2, ZPlayerPrefs.GetInt("language"));
        Assert.Equal("Гараж", Label("CenterButtons_Garage").text);

        PlayerPrefs.DeleteAll();
        Language("fr-FR");
        Relaunch();
        Assert.Equal(0, ZPlayerPrefs.GetInt("language"));
        Assert.Equal("Garage", Label("CenterButtons_Garage").text);

        ZPlayerPrefs.SetInt("language", 3);
        MainMenuManager.instance.Settings_LanguageClick();
        Assert.Equal(0, ZPlayerPrefs.GetInt("language"));
        Assert.Equal("English", Label("Settings_LanguageButtonText").text);
    }

    /// <summary>
    /// low sets quality level 2. ultra is shown as Medium and rewritten as medium. At that level
    /// the career scene turns on TrafficSystemReady and leaves TrafficSystemYuDe off.
    /// </summary>
    [Fact]
    public void GraphicsLevelIsAppliedAtStart()
    {
        Launch();
        ZPlayerPrefs.SetString("Graphic", "low");
        Relaunch();
        Assert.Equal(2, QualitySettings.GetQualityLevel());

        ZPlayerPrefs.SetString("Graphic", "ultra");
        Relaunch();
        MainMenuManager.instance.ButtonEvents("Settings");
        Assert.Equal("Medium", Label("Settings_GraphicButtonText").text);
        Assert.Equal("medium", ZPlayerPrefs.GetString("Graphic"));
        StartCareer();
        Assert.True(GameManager.instance.TrafficSystemReady.activeSelf);
        Assert.False(GameManager.instance.TrafficSystemYuDe.activeSelf);
    }

    /// <summary>
    /// Tuning keys carry the car index as a suffix. With car 3 selected, Taxi3 is used and vehicle
    /// 0 is hidden. The handbrake value of 7000 is read from its key. WheelInt3 picks material 2
    /// for the wheel. With no other keys set, the power multiplier reads 0.
    /// </summary>
    [Fact]
    public void TuningIsReadPerCar()
    {
        Launch();
        ZPlayerPrefs.SetInt("SelectedCar", 3);
        ZPlayerPrefs.SetFloat("HandbreakFront3", 7000f);
        ZPlayerPrefs.SetInt("WheelInt3", 2);
        StartCareer();
        Assert.Equal("Taxi3", Car.name);
        Assert.False(GameManager.instance.Vehicles[0].activeSelf);
        Assert.Equal(7000f, Car.GetComponent<Axles>().frontAxle.handbrakeFrictionTorque);
        Assert.Equal(0f, Car.GetComponent<Drivetrain>().powerMultiplier);
        Assert.Same(Find<PlayTuning>().Cars[3].MaterialReplace[2], Car.transform.Find("Wheel3").GetComponent<MeshRenderer>().material);
    }

    /// <summary>
    /// Skipping hides the animation after 5.1 seconds, and the next launch shows the start panel.
    /// Choosing AnimationStart makes the next launch play the animation without the start panel.
    /// Once it has played, later launches show neither. PlayerButtonClick brings the start panel
    /// back with its PanelStart component disabled.
    /// </summary>
    [Fact]
    public void IntroPaths()
    {
        Launch();
        DrivingStart intro = Find<DrivingStart>();
        intro.ButtonEvents("AnimationSkip");
        Step(5.1f);
        Assert.False(intro.PanelAnimationP.activeSelf);
        Relaunch();
        intro = Find<DrivingStart>();
        Assert.True(intro.PanelStartP.activeSelf);

        intro.ButtonEvents("AnimationStart");
        Relaunch();
        Assert.True(Find<DrivingStart>().PanelAnimationP.activeSelf);
        Assert.False(Find<DrivingStart>().PanelStartP.activeSelf);
        Step(5.1f);
        Relaunch();
        Assert.False(Find<DrivingStart>().PanelAnimationP.activeSelf);
        Assert.False(Find<DrivingStart>().PanelStartP.activeSelf);

        Find<DrivingStart>().ButtonEvents("PlayerButtonClick");
        Assert.True(Find<DrivingStart>().PanelStartP.activeSelf);
        Assert.False(Find<DrivingStart>().PanelStart.enabled);
    }

    /// <summary>
    /// The Facebook button becomes clickable only after RewardedVideo4 and a relaunch. The YouTube
    /// reward pays 400 (200 to 600) and is disabled from the next launch on. facebookClcik disables
    /// its own button and moves the offer index on by one. Youtube.Open hides its object for good.
    /// </summary>
    [Fact]
    public void SocialRewards()
    {
        Launch();
        Assert.False(Find<NewSocial>().fb.GetComponent<Button>().interactable);
        Find<RewaredPack>().ButtonEvents("RewardedVideo4");
        Relaunch();
        Assert.True(Find<NewSocial>().fb.GetComponent<Button>().interactable);

        Find<RewaredPack>().ButtonEvents("Youtube");
        Assert.Equal(600, ZPlayerPrefs.GetInt("Cash"));
        Relaunch();
        Assert.False(Find<NewSocial>().Youtube.GetComponent<Button>().interactable);

        ClickSocial social = Find<ClickSocial>();
        int offer = Find<Teklfiler>().TeklifInt;
        social.facebookClcik();
        Assert.False(social.facebook.GetComponent<Button>().interactable);
        Assert.Equal(offer + 1, Find<Teklfiler>().TeklifInt);

        Youtube channel = Find<Youtube>();
        channel.Open();
        Assert.False(channel.youtube.activeSelf);
        Relaunch();
        Assert.False(Find<Youtube>().youtube.activeSelf);
    }

    /// <summary>
    /// Before TurnEngineOn, neither speeding at 40 nor entering the red light raises an alert. Once
    /// the engine is on, MaxSpeed shows and hides within 4 seconds. With the belt fastened,
    /// pressing gas shows no SaffetyP.
    /// </summary>
    [Fact]
    public void TrafficAlertConditions()
    {
        Launch();
        StartCareer();
        MobileButtons hud = MobileButtons.instance;
        NewFeatures features = NewFeatures.instance;
        Car.GetComponent<Drivetrain>().speed = 40;
        Step(0.1f);
        Assert.False(hud.MaxSpeed.activeSelf);

        MoveCar(PlayScene.RedLight);
        Step(0.1f);
        Assert.False(hud.RedLightPanel.activeSelf);

        MoveCar(Vector3.zero);
        TurnEngineOn();
        Assert.True(hud.MaxSpeed.activeSelf);
        Step(4);
        Assert.False(hud.MaxSpeed.activeSelf);

        features.SafetyBeltButtonClick();
        Press("gasButton", 0.1f);
        Assert.False(hud.SaffetyP.activeSelf);
    }

    /// <summary>
    /// The press handler logs inIsleyir, and the open and close helpers toggle their panels.
    /// </summary>
    [Fact]
    public void GarageHelpers()
    {
        Launch();
        Find<instancePreess>().Pressas();
        Assert.Contains("inIsleyir", Engine.Log);

        OpenClose panel = Find<OpenClose>();
        panel.Open();
        Assert.True(panel.OpenFile.activeSelf);
        CloseDialog dialog = Find<CloseDialog>();
        dialog.Clsoe();
        Assert.False(dialog.Dialog.activeSelf);

        bool waited = false;
        IEnumerator Wait()
        {
            yield return CoroutineUtilities.WaitForRealTime(1f);
            waited = true;
        }
        // With time scale 0 the coroutine can finish within 1.1 seconds only if WaitForRealTime
        // counts unscaled time.
        Time.timeScale = 0;
        MainMenuManager.instance.StartCoroutine(Wait());
        Step(1.1f);
        Assert.True(waited);

        PlayerPrefs.SetInt("FreeModSop", 1);
        // PlayerPref clears the plain store and the ZPlayerPrefs store alike, so both FreeModSop
        // and Cash read 0 afterwards.
        Find<DeleteAll>().PlayerPref();
        Assert.Equal(0, PlayerPrefs.GetInt("FreeModSop"));
        Assert.Equal(0, ZPlayerPrefs.GetInt("Cash"));
    }
}
