/*
 * Drives each game feature through the same handlers its buttons call, then asserts on saved
 * prefs, UI label text and scene objects. Each test calls Launch first, apart from the download
 * counter, which reads the server's post count before launching. Relaunch keeps stored prefs, so
 * second-launch behaviour such as the rating dialog and the daily bonus is checked after it.
 * Timers, coroutines and scene loads are asserted only after Step or Press has advanced game time.
 * Ads, purchases, sign-in, leaderboard and network are checked through members that record what
 * was shown, posted, scored or unlocked. FogProbe is the one nested type; it is attached at
 * runtime to observe fog during a render.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

/// <summary>One test for each job of the game, started the way the game starts it.</summary>
public class JobTests : GameTest
{
    [Fact]
    public void FirstLaunchAndMainMenu()
    {
        // The de-DE culture makes the first launch store language index 3 and show German labels,
        // as the Karriere label confirms.
        Language("de-DE");
        Launch();

        // A first launch owns car 0 and selects it, and the name field shows Player until a name
        // is typed.
        Assert.Equal(1, ZPlayerPrefs.GetInt("PurchasedCar0"));
        Assert.Equal(0, ZPlayerPrefs.GetInt("SelectedCar"));
        Assert.Equal(3, ZPlayerPrefs.GetInt("language"));
        Assert.Equal("Player", Find<InputField>().text);
        Assert.Equal("Karriere", Label("CenterButtons_Career").text);
        Assert.Equal("$200", Label("CashText").text); // 0 cash and the first daily bonus
        Assert.Equal("0", Label("XPText").text);
        // The rating dialog stays hidden on the first launch but is expected after a relaunch with
        // the same prefs.
        Assert.False(Field<GameObject>(MainMenuManager.instance, "Diglog_Rating").activeSelf);

        Relaunch();
        Assert.True(Field<GameObject>(MainMenuManager.instance, "Diglog_Rating").activeSelf);
    }

    [Fact]
    public void PlayerName()
    {
        Launch();
        MainMenuManager.instance.ButtonEvents("Garage");

        // Typing into NameText saves the name and pushes it to every place that shows it: the
        // driver card, the licence intro and the front plate.
        Program.Run("type NameText Alex");
        Assert.Equal("Alex", ZPlayerPrefs.GetString("PlayerName"));
        Assert.Equal("Alex", Label("DrNameText").text);
        Assert.Equal("Alex", Label("Intro2Lisenziya").text);
        Assert.Equal("Alex", Find<CarPlate>().FrontPlate.text);

        // Typing no text saves the default name Player, which then appears in the field, the top
        // label and the back plate.
        Program.Run("type NameText");
        Assert.Equal("Player", ZPlayerPrefs.GetString("PlayerName"));
        Assert.Equal("Player", Find<InputField>().text);
        Assert.Equal("Player", Label("TopNameText").text);
        Assert.Equal("Player", Find<CarPlate>().BackPlate.text);
    }

    [Fact]
    public void Settings()
    {
        Launch();
        MainMenuManager menu = MainMenuManager.instance;
        // Defaults on a first launch: sound On, graphics Medium, language English.
        menu.ButtonEvents("Settings");
        Assert.Equal("On", Label("Settings_SoundsButtonText").text);
        Assert.Equal("Medium", Label("Settings_GraphicButtonText").text);
        Assert.Equal("English", Label("Settings_LanguageButtonText").text);

        // Sound off sets the global AudioListener volume to 0, which mutes all audio in the scene.
        menu.ButtonEvents("Settings_SoundButton");
        Assert.Equal("Off", Label("Settings_SoundsButtonText").text);
        Assert.Equal(0f, AudioListener.volume);

        // The graphics button cycles Medium, High, Low. High maps to quality level 0 and Low to
        // level 2, so the index runs opposite to the label.
        menu.ButtonEvents("Settings_GraphicButton");
        Assert.Equal("High", Label("Settings_GraphicButtonText").text);
        Assert.Equal(0, QualitySettings.GetQualityLevel());
        menu.ButtonEvents("Settings_GraphicButton");
        Assert.Equal("Low", Label("Settings_GraphicButtonText").text);
        Assert.Equal(2, QualitySettings.GetQualityLevel());

        // One language click from English moves to Türkçe and relabels the open menu at once.
        menu.Settings_LanguageClick();
        Assert.Equal("Türkçe", Label("Settings_LanguageButtonText").text);
        Assert.Equal("Garaj", Label("CenterButtons_Garage").text);

        // With Turkish selected, career play enables TrafficSystemYuDe instead of
        // TrafficSystemReady.
        StartCareer();
        Assert.Equal("PlayScenes", Scene);
        Assert.True(GameManager.instance.TrafficSystemYuDe.activeSelf);
        Assert.False(GameManager.instance.TrafficSystemReady.activeSelf);
    }

    [Fact]
    public void StatsDialog()
    {
        Launch();
        // Stats are seeded straight into prefs before the dialog opens, so the dialog must read
        // them when it opens and not at launch.
        ZPlayerPrefs.SetInt("TotalCustomer", 3);
        ZPlayerPrefs.SetFloat("TotalDrivingDis", 12.5f);
        ZPlayerPrefs.SetInt("TotalPlayTime", 3725);

        MainMenuManager.instance.ButtonEvents("Stats");
        // Worked formats: a distance of 12.5 pads to four integer digits and two decimals, giving
        // 0012.50. A play time of 3725 seconds is 1 h, 2 min and 5 s, giving 01:02:05.
        Assert.Equal("Total Customer : <color=yellow>3</color>", Label("Stats_TotalCustomerText").text);
        Assert.Equal("Total Driving Distance : <color=yellow>0012.50 KM</color>", Label("Stats_TotalDrivingDistanceText").text);
        Assert.Equal("Total Play Time : <color=yellow>01:02:05</color>", Label("Stats_TotalPlayTimeText").text);

        // Reopening the dialog after a language change shows the customer line in Turkish with the
        // same value.
        MainMenuManager.instance.Settings_LanguageClick();
        MainMenuManager.instance.ButtonEvents("Stats");
        Assert.Equal("Toplam Müşteri : <color=yellow>3</color>", Label("Stats_TotalCustomerText").text);
    }

    [Fact]
    public void Garage()
    {
        Launch();
        MainMenuManager menu = MainMenuManager.instance;
        // Car 0 is owned and selected from the first launch, so the button reads Selected.
        menu.ButtonEvents("Garage");
        Assert.Equal("90 HP", Label("Features_PowerText").text);
        Assert.Equal("Selected", Label("PurchaseButtonText").text);

        // Left from car 0 lands on car 9, as the PurchasedCar9 checks below show.
        menu.ButtonEvents("Garage_Left");
        Assert.Equal("350 HP", Label("Features_PowerText").text);
        Assert.Equal("1600 KG", Label("Features_WeightText").text);
        Assert.Equal("260 km/h", Label("Features_MaxSpeedText").text);
        Assert.Equal("Purchase <color=#FFBF03>$150000</color>", Label("PurchaseButtonText").text);

        // Buying with 200 cash against a price of 150000 opens the not-enough-cash dialog and
        // leaves the car unowned.
        menu.ButtonEvents("Garage_Purchase");
        menu.ButtonEvents("Garage_PurchaseDiaglog_Yes");
        Assert.True(Field<Transform>(menu, "Diaglog_Garage_NotEnoughCash").gameObject.activeSelf);
        Assert.Equal(0, ZPlayerPrefs.GetInt("PurchasedCar9"));

        // With 150200, the purchase leaves 150200 − 150000 = 200, turns the button to Select and
        // opens the colour palette. A second press of the same button selects car 9.
        Cash(150200);
        menu.ButtonEvents("Garage_NonPurchasedDiaglog_Okey");
        menu.ButtonEvents("Garage_Purchase");
        menu.ButtonEvents("Garage_PurchaseDiaglog_Yes");
        Assert.Equal(1, ZPlayerPrefs.GetInt("PurchasedCar9"));
        Assert.Equal("$200", Label("CashText").text);
        Assert.Equal("Select", Label("PurchaseButtonText").text);
        Assert.True(Field<GameObject>(menu, "ColorPalet").activeSelf);

        menu.ButtonEvents("Garage_Purchase");
        Assert.Equal(9, ZPlayerPrefs.GetInt("SelectedCar"));
        Assert.Equal("Selected", Label("PurchaseButtonText").text);

        // Color3 paints car 9's Body material with RGB 0, 170, 255. The model is read from the
        // menu's CarModels list at the car's index.
        menu.Garage_ColorClick("Color3");
        Material body = Field<List<Transform>>(menu, "CarModels")[9].Find("Body").GetComponent<MeshRenderer>().material;
        Assert.Equal((Color)new Color32(0, 170, 255, 255), body.GetColor("_Color"));
    }

    [Fact]
    public void DailyBonus()
    {
        Launch();
        DailyBonusSystem bonus = Find<DailyBonusSystem>();
        // The first launch pays the day-1 bonus of 200 and ticks only day 1.
        Assert.Equal(200, ZPlayerPrefs.GetInt("Cash"));
        Assert.True(bonus.Day1_Tick.activeSelf);
        Assert.False(bonus.Day2_Tick.activeSelf);

        // Backdating dailyDate by 30 hours, written in a dd.MM.yyyy HH.mm.ss invariant format,
        // makes the relaunch count as a new day.
        ZPlayerPrefs.SetString("dailyDate", DateTime.Now.AddHours(-30).ToString("dd.MM.yyyy HH.mm.ss", CultureInfo.InvariantCulture));
        Relaunch();
        bonus = Find<DailyBonusSystem>();
        // Day 2 adds 300, so cash goes 200 + 300 = 500, the day index moves to 2 and the cash
        // label updates.
        Assert.Equal(500, ZPlayerPrefs.GetInt("Cash"));
        Assert.Equal(2, ZPlayerPrefs.GetInt("dailyDateDayIndex"));
        Assert.True(bonus.Day2_Tick.activeSelf);
        Assert.Equal("$500", Label("CashText").text);
    }

    [Fact]
    public void RewardsAndOffers()
    {
        Launch();
        RewaredPack rewards = Find<RewaredPack>();
        // Each reward adds to the running cash: 200 + 4000 = 4200, then Facebook +300 = 4500, then
        // rating +1000 = 5500. Free XP gives 1200.
        rewards.ButtonEvents("RewaredFreeCash");
        Assert.Equal("$4200", Label("CashText").text);
        rewards.ButtonEvents("RewaredFreeXP");
        Assert.Equal("1200", Label("XPText").text);
        // The free-mode reward is stored in plain PlayerPrefs rather than ZPlayerPrefs, and it
        // turns on FreeModEnable's B object.
        rewards.ButtonEvents("RewaredFreeMod");
        Assert.Equal(1, PlayerPrefs.GetInt("FreeModSop"));
        Assert.True(Find<FreeModEnable>().B.activeSelf);
        // The Facebook reward also opens the page, which is recorded in Engine.OpenedUrls.
        rewards.ButtonEvents("Facebook");
        Assert.Equal("$4500", Label("CashText").text);
        Assert.Contains("http://www.facebook.com/ExampleGamePage/", Engine.OpenedUrls);
        rewards.ButtonEvents("RateTheGame");
        Assert.Equal("$5500", Label("CashText").text);

        // Offers advance one at a time: rating hides Rate and shows LittlePack, and the next click
        // swaps LittlePack for MediumPack.
        Teklfiler offers = Find<Teklfiler>();
        offers.ClickRate();
        Assert.False(offers.Rate.activeSelf);
        Assert.True(offers.LittlePack.activeSelf);
        offers.Click();
        Assert.False(offers.LittlePack.activeSelf);
        Assert.True(offers.MediumPack.activeSelf);

        // The free-cash ad button swaps the shop panel for the free-cash panel, and CloseAll then
        // hides it.
        Panels panels = Find<Panels>();
        panels.ShopPanelEnable();
        Assert.True(panels.ShopPanel.activeSelf);
        Find<FreeCashBottomAds>().ClickAds();
        Assert.True(panels.FreeCashPanel.activeSelf);
        Assert.False(panels.ShopPanel.activeSelf);
        panels.CloseAll();
        Assert.False(panels.FreeCashPanel.activeInHierarchy);
        // The money button starts non-interactable and ClickOpen enables it. By this point the
        // starter-pack banner is active.
        GameObject money = Find<MoneyEnable>().ButtonPanel;
        Assert.False(money.GetComponent<Button>().interactable);
        Find<MoneyEnable>().ClickOpen();
        Assert.True(money.GetComponent<Button>().interactable);
        Assert.True(Find<BannerScript>().StarterPack.activeSelf);

        // Chest videos unlock in a chain: NextClick plus a short step enables Video1, the first
        // InterPlus enables Video2, and two more calls reach Video4.
        TimeEnable chests = UnityEngine.Object.FindObjectsOfType<TimeEnable>().First();
        Find<ClickOther>().NextClick();
        Step(0.1f);
        Assert.True(chests.Video1.GetComponent<Button>().interactable);
        Assert.False(chests.Video2.GetComponent<Button>().interactable);
        chests.InterPlus();
        Assert.True(chests.Video2.GetComponent<Button>().interactable);
        // Video1 is disabled by hand so the 61-second step can show that it becomes interactable
        // again over time.
        chests.Video1.GetComponent<Button>().interactable = false;
        Step(61);
        Assert.True(chests.Video1.GetComponent<Button>().interactable);
        chests.InterPlus();
        chests.InterPlus();
        Assert.True(chests.Video4.GetComponent<Button>().interactable);
    }

    [Fact]
    public void InAppPurchases()
    {
        Launch();
        Purchaser store = Find<Purchaser>();
        // An unpaid product fails: cash stays 200 and a failure line naming smallcash is logged.
        store.BuyProduct("smallcash");
        Assert.Equal(200, ZPlayerPrefs.GetInt("Cash"));
        Assert.Contains(Engine.Log, line => line.StartsWith("Bu ürün satın alınamadı:smallcash"));

        // MarkPaid lets the next purchase succeed, and smallcash adds 15000, giving 200 + 15000 =
        // 15200.
        UnityPurchasing.MarkPaid("smallcash");
        store.BuyProduct("smallcash");
        Assert.Equal("$15200", Label("CashText").text);

        // The starter pack adds another 15000, reaching 30200. It also owns car 1, unlocks free
        // mode and sets AdsPurchase to 2; the last two are kept in plain PlayerPrefs.
        UnityPurchasing.MarkPaid("starterpack");
        store.BuyProduct("starterpack");
        Assert.Equal(30200, ZPlayerPrefs.GetInt("Cash"));
        Assert.Equal(1, ZPlayerPrefs.GetInt("PurchasedCar1"));
        Assert.Equal(1, PlayerPrefs.GetInt("FreeModSop"));
        Assert.Equal(2, PlayerPrefs.GetInt("AdsPurchase"));
    }

    [Fact]
    public void Ads()
    {
        Launch();
        // The ad button pays 500, giving 200 + 500 = 700.
        Find<UnityAdsButton>().ShowAd();
        Assert.Equal("$700", Label("CashText").text);

        UnityAdd rewarded = Find<UnityAdd>();
        // Three rewarded ads pay 3000 each, giving 700 + 9000 = 9700. After a step the UnityAdsAd
        // object is hidden.
        for (int i = 0; i < 3; i++) rewarded.ShowRewardedAd();
        Assert.Equal("$9700", Label("CashText").text);
        Step(0.1f);
        Assert.False(rewarded.UnityAdsAd.activeSelf);

        StartCareer();
        ADSManager interstitials = Find<ADSManager>();
        // Interstitials are counted relative to the number shown before the first delivery.
        int shown = Advertisement.Shown.Count;
        // The first delivery shows one ad through Advertisement while InterstitialsShown stays 0.
        // The second delivery shows no further ad but raises InterstitialsShown to 1, so the two
        // counters move on different deliveries.
        PickUp();
        DropOff();
        Assert.Equal(shown + 1, Advertisement.Shown.Count);
        Assert.Equal(0, interstitials.InterstitialsShown);
        PickUp();
        DropOff();
        Assert.Equal(shown + 1, Advertisement.Shown.Count);
        Assert.Equal(1, interstitials.InterstitialsShown);
    }

    [Fact]
    public void LeaderboardAndAchievements()
    {
        Launch();
        ZPlayerPrefs.SetInt("XP", 1234);
        // While signed out, the ranking button neither shows the board nor posts a score.
        MainMenuManager.instance.ButtonEvents("RankingButton");
        Assert.Equal(0, PlayGamesPlatform.Instance.LeaderboardShown);
        Assert.Empty(PlayGamesPlatform.Instance.Scores);

        // After sign-in, the same button posts XP 1234 as the only score and shows the board.
        PlayGamesPlatform.Instance.SignInForTest();
        MainMenuManager.instance.ButtonEvents("RankingButton");
        Assert.Equal(new long[] { 1234 }, PlayGamesPlatform.Instance.Scores);
        Assert.True(PlayGamesPlatform.Instance.LeaderboardShown > 0);

        // With 1000 cash saved, a restart followed by a signed-in launch unlocks exactly one
        // achievement.
        Cash(1000);
        Restart();
        PlayGamesPlatform.Instance.SignInForTest();
        Launch();
        Assert.Equal(new[] { "ACHIEVEMENT_ID_FIRST_CASH_PLACEHOLDER" }, PlayGamesPlatform.Instance.Unlocked);

        // The next restart and signed-in launch is expected to unlock nothing.
        Restart();
        PlayGamesPlatform.Instance.SignInForTest();
        Launch();
        Assert.Empty(PlayGamesPlatform.Instance.Unlocked);
    }

    [Fact]
    public void DownloadCounterAndNetworkChecks()
    {
        // Posts are counted from a baseline read before launch.
        int posts = TestNetwork.Server.Posts;
        Launch();
        Step(0.1f);
        // The first launch posts once and stores SendedDownloadEvent = 1. With that flag stored,
        // the relaunch posts nothing more.
        Assert.Equal(posts + 1, TestNetwork.Server.Posts);
        Assert.Equal(1, ZPlayerPrefs.GetInt("SendedDownloadEvent"));
        Relaunch();
        Step(0.1f);
        Assert.Equal(posts + 1, TestNetwork.Server.Posts);

        // Before reachability is changed, CheckIn shows Online. After
        // Application.internetReachability is set to local-network reachability, CheckIn hides
        // TopUser.
        ConrolInternet internet = Find<ConrolInternet>();
        internet.CheckIn();
        Assert.True(internet.Online.activeSelf);
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        internet.CheckIn();
        Assert.False(internet.TopUser.activeSelf);

        // NetworkCheck runs under the same local-network reachability and leaves its Online object
        // hidden.
        NetworkCheck check = Find<NetworkCheck>();
        check.CheckIn();
        Assert.False(check.Online.activeSelf);

        // After 12 seconds the random widgets have filled in: an online count from 1102 to 1141,
        // exactly one active purchase notice, a two-word name and a top-user amount of $179.
        Step(12);
        int online = int.Parse(Find<RandomName>().RandomText.text);
        Assert.InRange(online, 1102, 1141);
        Assert.Single(Find<RandomPurchase>().objects, o => o.activeSelf);
        Assert.Equal(2, Find<nameGenerator>().NameText.text.Split(' ').Length);
        Assert.Equal("$179", Find<TopUserlersay>().User1.text);
    }

    [Fact]
    public void Career()
    {
        Launch();
        ChaptterChance packs = Find<ChaptterChance>();
        // Enabling the chapter chance and moving next activates its second object and stores
        // ChChance = 1 in plain PlayerPrefs.
        packs.ButtonEvents("ChappterEnable");
        packs.NextEnable();
        Assert.True(packs.objects[1].activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("ChChance"));

        // Picking TimeTrail opens car select and stores TimeTrailCheckInt 120 and StandartCheckInt
        // 2.
        Find<ChapterSelect>().ChapterSel("TimeTrail");
        Benzin fuel = Find<Benzin>();
        Assert.True(fuel.CarSelect.activeSelf);
        Assert.Equal(120f, PlayerPrefs.GetFloat("TimeTrailCheckInt"));
        Assert.Equal(2, PlayerPrefs.GetInt("StandartCheckInt"));

        // With no fuel, choosing car 0 shows NotFuel instead of the start panel.
        ZPlayerPrefs.SetInt("Benzin", 0);
        Find<CarCheck>().CarsEL("0");
        Assert.True(fuel.NotFuel.activeSelf);
        Assert.False(fuel.StartPanel.activeSelf);
        // Fuel costs 5000 for 10 units, which leaves $0.
        Cash(5000);
        fuel.BuyFuel();
        Assert.Equal("10", fuel.BenInt.text);
        Assert.Equal("$0", Label("CashText").text);

        // Entering spends one unit, 10 − 1 = 9. The chapter button then loads PlayScenesMission
        // with the time-trial panel up.
        Find<CarCheck>().CarsEL("0");
        Assert.True(fuel.StartPanel.activeSelf);
        fuel.Enter();
        Assert.Equal(9, ZPlayerPrefs.GetInt("Benzin"));
        MainMenuManager.instance.ButtonEvents("ChaptterGame");
        Step(2);
        Assert.Equal("PlayScenesMission", Scene);
        Assert.True(ChapterButton.instance.TimeTrailPanel.activeSelf);
    }

    [Fact]
    public void FreeMode()
    {
        Launch();
        // Free mode costs 5500, so 5600 − 5500 = 100 remains, and its B object turns on.
        Cash(5600);
        FreeModEnable free = Find<FreeModEnable>();
        free.FreeModSatinAl();
        Assert.Equal("$100", Label("CashText").text);
        Assert.True(free.B.activeSelf);

        // By five seconds the free scene has loaded with no pedestrian customer and an empty
        // countdown.
        MainMenuManager.instance.ButtonEvents("FreeMod");
        Step(5);
        Assert.Equal("PlayScenesFree", Scene);
        Assert.True(PedestrianSystem.instance.Pedestrian_Model == null);
        Assert.Equal("", MobileButtons.instance.Countdown.text);
    }

    [Fact]
    public void Challenge()
    {
        Launch();
        Cash(5000);
        // The 5K challenge takes all 5000 and stores ChallnceFormat 1.
        Find<ChallanceGarage>().ButtonEvents("Challance5K");
        Assert.Equal(0, ZPlayerPrefs.GetInt("Cash"));
        Assert.Equal(1, PlayerPrefs.GetInt("ChallnceFormat"));
        // By 4.5 s an opponent is drawn: ChallAv is an odd number from 1 to 11 and ChallOpName has
        // two words. Four seconds later the mission scene is up with OObject1 shown.
        Step(4.5f);
        Assert.Contains(PlayerPrefs.GetInt("ChallAv"), new[] { 1, 3, 5, 7, 9, 11 });
        Assert.Equal(2, PlayerPrefs.GetString("ChallOpName").Split(' ').Length);
        Step(4);
        Assert.Equal("PlayScenesMission", Scene);
        Assert.True(Find<PlayChallance>().OObject1.activeSelf);

        // Relaunching with Chapter 7 saved resets Chapter to 0, sets both ChChanc and ChChance to
        // 1, shows the second chance object and keeps 10 units of fuel.
        PlayerPrefs.SetInt("Chapter", 7);
        Relaunch();
        Assert.Equal(1, PlayerPrefs.GetInt("ChChanc"));
        Assert.Equal(1, PlayerPrefs.GetInt("ChChance"));
        Assert.Equal(0, PlayerPrefs.GetInt("Chapter"));
        Assert.True(Find<ChaptterChance>().objects[1].activeSelf);
        Assert.Equal("10", Find<Benzin>().BenInt.text);

        // The challenge button then loads its own scene, PlayScenesChallance.
        MainMenuManager.instance.ButtonEvents("ChallanceGame");
        Step(2);
        Assert.Equal("PlayScenesChallance", Scene);
    }

    [Fact]
    public void DriverIntroAndAvatar()
    {
        // Turkish culture starts the intro on PanelStartP and, after the avatar step, shows the
        // Turkey flag.
        Language("tr-TR");
        Launch();
        DrivingStart intro = Find<DrivingStart>();
        Assert.True(intro.PanelStartP.activeSelf);
        // After 5.1 s of the intro animation the start panel is gone and the intro audio is
        // playing.
        intro.ButtonEvents("AnimationStart");
        Step(5.1f);
        Assert.False(intro.PanelStartP.activeSelf);
        Assert.True(intro.IntroSource.isPlaying);

        // Picking avatar 3 sets sprite A3 on all five avatar images: TopAvatar, DrAvatar, TaAvatar
        // and both menu copies.
        intro.ButtonEvents("Avatar3");
        foreach (Image avatar in new[] { intro.TopAvatar, intro.DrAvatar, intro.TaAvatar, intro.MenuDrAvatar, intro.MenuTaAvatar })
            Assert.Same(intro.A3, avatar.sprite);
        Assert.True(Find<Tutorial>().Kill.activeSelf);
        Assert.True(Find<Flag>().Turkey.activeSelf);

        // After a relaunch the tutorial's Kill object is hidden and the intro opens on
        // PanelAnimationP, so PanelStartP is a first-run step.
        Relaunch();
        Assert.False(Find<Tutorial>().Kill.activeSelf);
        Assert.True(Find<DrivingStart>().PanelAnimationP.activeSelf);
    }

    [Fact]
    public void Tuning()
    {
        Launch();
        TuningSelect tuning = Find<TuningSelect>();
        // The tuning arrow shows on a first launch and is gone after the relaunch below.
        Assert.True(tuning.arrow.activeSelf);
        MainMenuManager.instance.ButtonEvents("Garage");
        tuning.ButtonEvents("TuningEnable");
        Assert.True(tuning.TuningPanel.activeSelf);
        // Two presses of Power's plus raise the multiplier from 1 to 1.2, and the next tyre option
        // picks wheel mesh 1.
        ValueCount power = GameSettingsInstance.instance.Power.GetComponent<ValueCount>();
        power.PlusVal();
        power.PlusVal();
        Find<TiresA>().NextEnable();

        // Career play applies car 0's tuning: power 1.2, front suspension rate 20000 and the
        // replaced wheel mesh from PlayTuning's list for car 0.
        StartCareer();
        Assert.Equal(1.2f, Car.GetComponent<Drivetrain>().powerMultiplier, 3);
        Assert.Equal(20000f, Car.GetComponent<Axles>().frontAxle.suspensionRate);
        Assert.Same(Find<PlayTuning>().Cars[0].MeshReplace[1], Car.transform.Find("Wheel0").GetComponent<MeshFilter>().mesh);

        // A relaunch shows car 0's tuning; car 1 shows the sliders' own values and wheel 0.
        Relaunch();
        Assert.False(Find<TuningSelect>().arrow.activeSelf);
        Assert.Equal(1.2f, GameSettingsInstance.instance.Power.value, 3);
        Assert.True(Find<TiresA>().objects[1].activeSelf);
        Cash(5000);
        MainMenuManager menu = MainMenuManager.instance;
        menu.ButtonEvents("Garage");
        Find<TuningSelect>().ButtonEvents("TuningEnable");
        // Moving to car 1 closes the tuning panel and resets the sliders to car 1's values. Car 1
        // is then bought and selected.
        menu.ButtonEvents("Garage_Right");
        Assert.False(Find<TuningSelect>().TuningPanel.activeSelf);
        Assert.Equal(1f, GameSettingsInstance.instance.Power.value);
        Assert.True(Find<TiresB>().objects[0].activeSelf);
        menu.ButtonEvents("Garage_Purchase");
        menu.ButtonEvents("Garage_PurchaseDiaglog_Yes");
        menu.ButtonEvents("Garage_Purchase");
        // Car 1 plays untuned with its wheel mesh 0, while car 0's Power0 of 1.2 and WheelInt0 of
        // 1 stay saved under index 0.
        StartCareer();
        Assert.Equal("Taxi1", Car.name);
        Assert.Equal(1f, Car.GetComponent<Drivetrain>().powerMultiplier);
        Assert.Same(Find<PlayTuning>().Cars[1].MeshReplace[0], Car.transform.Find("Wheel0").GetComponent<MeshFilter>().mesh);
        Assert.Equal(1.2f, ZPlayerPrefs.GetFloat("Power0"), 3);
        Assert.Equal(1, ZPlayerPrefs.GetInt("WheelInt0"));
    }

    [Fact]
    public void TaxiRun()
    {
        Launch();
        StartCareer();
        PedestrianSystem run = PedestrianSystem.instance;
        Arrow arrow = Car.GetComponent<Drivetrain>().ArrowScript;
        // A run starts with a customer within 60 units and the guide arrow pointing at them. The
        // Atan2 check compares headings in the horizontal plane only.
        Assert.True(Vector3.Distance(run.Pedestrian_Target.position, Car.transform.position) <= 60);
        Assert.Same(run.Pedestrian_Model, arrow.Target);
        Vector3 toCustomer = arrow.Target.position - arrow.transform.position;
        Vector3 facing = arrow.transform.forward;
        Assert.Equal(Math.Atan2(toCustomer.x, toCustomer.z), Math.Atan2(facing.x, facing.z), 3);
        // Cash and countdown are captured so pickup and drop-off can be checked as changes from
        // these values.
        int cash = ZPlayerPrefs.GetInt("Cash");
        float countdown = run.CountdownStarting;

        // Pickup removes the pedestrian model, points the arrow at the destination, draws a
        // two-point minimap line, pays nothing yet and adds more than 60 seconds to the countdown.
        Vector3 pickup = PickUp();
        Assert.True(run.Pedestrian_Model == null);
        Assert.Same(run.Pedestrian_Place, arrow.Target);
        Assert.Equal(2, MiniMapNavigation.instance._line.positionCount);
        Assert.Equal(cash, ZPlayerPrefs.GetInt("Cash"));
        Assert.True(run.CountdownStarting > countdown + 60);

        countdown = run.CountdownStarting;
        Vector3 place = DropOff();
        // The fare mirrors the taximeter: distance / 2.01 / 100 gives km, then the fare is a base
        // of 10 plus 61 per km rounded to 0.1. For 402 units, km = 2.0 and fare = 10 + 122.0 =
        // 132, so cash rises by (int)132.
        float km = Vector3.Distance(place, pickup) * 1f / 2.01f / 100f;
        float fare = 10f + Mathf.Round(61 * km * 10.0f) / 10.0f;
        Assert.Equal("Price: " + fare.ToString("$0.00"), Label("TaximeterMoney").text);
        Assert.Equal(cash + (int)fare, ZPlayerPrefs.GetInt("Cash"));
        // Delivery also gives 450 XP, counts one customer, saves the drop-off position, clears the
        // route line and places the next customer within 60 units.
        Assert.Equal(450, ZPlayerPrefs.GetInt("XP"));
        Assert.Equal(1, ZPlayerPrefs.GetInt("TotalCustomer"));
        Assert.True(run.CountdownStarting > countdown + 60);
        Assert.Equal(place.x, PlayerPrefs.GetFloat("Player Position X"));
        Assert.Equal(0, MiniMapNavigation.instance._line.positionCount);
        Assert.True(Vector3.Distance(run.Pedestrian_Target.position, Car.transform.position) <= 60);

        // Setting the countdown to 0.5 and stepping 1 s runs out the time. Game over pauses time,
        // shows the run totals and leaves the customer count at 1.
        run.CountdownStarting = 0.5f;
        Step(1);
        Assert.True(MobileButtons.instance.GameOver.activeSelf);
        Assert.Equal("The time is over", Label("GameOver_Title").text);
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal("Customer : <color=orange>1</color>", MobileButtons.instance.GameOver_CustomerText.text);
        Assert.Equal("Total Pay : <color=orange>" + fare.ToString("$0.00") + "</color>", MobileButtons.instance.GameOver_TotalPay.text);
        Assert.Equal(1, ZPlayerPrefs.GetInt("TotalCustomer"));
        // Leaving the game-over screen returns to the Garage scene.
        Find<MisssionFailed>().MainMenuEnable();
        Step(0.1f);
        Assert.Equal("Garage", Scene);
    }

    [Fact]
    public void ChapterModes()
    {
        Launch();
        // After a step, Standart mode shows 0 customers done out of 1 needed. One delivery
        // completes the mission within a second.
        StartChapter("Standart");
        ChapterButton hud = ChapterButton.instance;
        Assert.True(hud.StandartPanel.activeSelf);
        Step(0.1f);
        Assert.Equal("0", hud.StandartPanelText.text);
        Assert.Equal("1", hud.StandartPanelCheckText.text);

        PickUp();
        DropOff();
        Step(1);
        Assert.True(hud.FinialPanel.activeSelf);
        Assert.True(hud.Complete.activeSelf);
        Assert.Equal("Mission Complete", hud.Chapter_Status.text);
        Assert.Equal("Customer : <color=orange>1</color>", hud.Chapter_CustomerText.text);
        Assert.Equal(1, ZPlayerPrefs.GetInt("TotalCustomer"));

        // Going to the main menu from a completed chapter stores ChChanc = 1.
        Find<Chaptter>().MainMenu();
        Assert.Equal(1, PlayerPrefs.GetInt("ChChanc"));
    }

    [Fact]
    public void CarControls()
    {
        Launch();
        StartCareer();
        NewFeatures features = NewFeatures.instance;
        // The grip brake is held when play starts and released after one second.
        Assert.True(features.isGripBrake);
        Step(1);
        Assert.False(features.isGripBrake);

        NewFeatures_Car parts = Car.GetComponent<NewFeatures_Car>();
        // Starting the engine turns on the front lights, enables the drivetrain and unmutes the
        // sound.
        TurnEngineOn();
        Assert.True(features.isCarTurned);
        Assert.True(parts.FrontLights.activeSelf);
        Assert.True(Car.GetComponent<Drivetrain>().enabled);
        Assert.False(Car.GetComponent<SoundController>().muted);

        // Indicators blink: the left signal is on at once and off 0.35 s later. Hazards light both
        // rear signals, and a left press then cancels the right rear one.
        features.LeftSignalButton();
        Assert.True(parts.Front_LeftSignal.activeSelf);
        Step(0.35f);
        Assert.False(parts.Front_LeftSignal.activeSelf);
        features.QuadSignalButton();
        Assert.True(parts.Back_RightSignal.activeSelf && parts.Back_LeftSignal.activeSelf);
        features.LeftSignalButton();
        Assert.False(parts.Back_RightSignal.activeSelf);

        // The arcade button turns the car's Arcader component off.
        features.AracadeButton();
        Assert.False(Car.GetComponent<Arcader>().enabled);

        // While held, the handbrake reads input 1 and lights the brake lights; releasing it turns
        // them off.
        UIController handbrake = MobileButtons.instance.handbrakeButton.GetComponent<UIController>();
        handbrake.OnPointerDown(null);
        Step(0.1f);
        Assert.True(parts.BackBrakeLights.activeSelf);
        Assert.Equal(1f, handbrake.input);
        handbrake.OnPointerUp(null);
        Step(0.1f);
        Assert.False(parts.BackBrakeLights.activeSelf);

        // Switching direction to reverse also lights the brake lights and clears
        // parking_isForward.
        DR_Object.instance.ChangeDir();
        Step(0.1f);
        Assert.True(parts.BackBrakeLights.activeSelf);
        Assert.False(features.parking_isForward);

        // Turning the car off undoes the start: after 1.5 s the lights and signals are off, the
        // drivetrain is disabled and the sound is muted.
        features.TurnCar();
        Step(1.5f);
        Assert.False(features.isCarTurned);
        Assert.False(parts.FrontLights.activeSelf);
        Assert.False(parts.Front_LeftSignal.activeSelf);
        Assert.False(Car.GetComponent<Drivetrain>().enabled);
        Assert.True(Car.GetComponent<SoundController>().muted);
    }

    [Fact]
    public void Fuel()
    {
        Launch();
        StartCareer();
        NewFeatures features = NewFeatures.instance;
        TurnEngineOn();
        // Forward gas for 2 s burns 4 of 100 fuel. Reverse gas for 2 s burns only 0.8 more, so
        // fuel goes from 96 to 95.2.
        Press("gasButton", 2);
        Assert.Equal(96f, Field<float>(features, "cur_fuel"), 1);
        DR_Object.instance.ChangeDir();
        Press("gasButton", 2);
        Assert.Equal(95.2f, Field<float>(features, "cur_fuel"), 1);

        // With nearly empty fuel, a short press opens the fuel panel, pauses time and quotes a
        // full tank at 100.
        SetField(features, "cur_fuel", 0.01f);
        Press("gasButton", 0.1f);
        Assert.True(features.FuelPanel.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal("Full 100$", features.Fuel_PriceText.text);

        // Buying with 150 fills the tank to 100 and leaves 150 − 100 = 50. Closing the panel
        // restores time scale 1.
        Cash(150);
        features.FuelPanel_Buy();
        Assert.Equal(100f, Field<float>(features, "cur_fuel"));
        Assert.Equal(50, ZPlayerPrefs.GetInt("Cash"));
        Assert.Equal("Fuel tank was filled", features.Fuel_StatusText.text);
        features.FuelPanel_Close();
        Assert.Equal(1f, Time.timeScale);
        Assert.False(features.FuelPanel.activeSelf);

        // Driving into the petrol station opens the same fuel panel without running dry.
        MoveCar(PlayScene.PetrolStation);
        Step(0.2f);
        Assert.True(features.FuelPanel.activeSelf);
    }

    [Fact]
    public void ParkingSensor()
    {
        Launch();
        StartCareer();
        NewFeatures features = NewFeatures.instance;
        features.ParkingSensorButtonClick();
        Assert.True(features.ParkSensorObject.activeSelf);

        // The front sensor sits 2.3 ahead of the car; the wall's face is 0.5 before its centre.
        MoveCar(PlayScene.Wall - new Vector3(0, 0, 0.5f + 2.3f + 0.85f));
        Step(0.1f);
        // At a 0.85 gap only Front3 lights, in yellow, while Front2 keeps the default colour and
        // the beep interval is 0.3.
        Assert.Equal(features.DefaultColor, features.Front2.color);
        Assert.Equal(new Color(1, 1, 0), features.Front3.color);
        Assert.Equal(0.3f, Field<float>(features, "ParkSensorSoundDuration"));

        // In reverse the front sensors go back to the default colour and the beep interval drops
        // to 0.
        DR_Object.instance.ChangeDir();
        Step(0.1f);
        Assert.Equal(features.DefaultColor, features.Front3.color);
        Assert.Equal(0f, Field<float>(features, "ParkSensorSoundDuration"));
    }

    [Fact]
    public void TrafficAlerts()
    {
        Launch();
        StartChapter("RedLight");
        MobileButtons hud = MobileButtons.instance;
        // Entering the red light counts one violation in the chapter and shows the red panel in
        // its waiting state.
        MoveCar(PlayScene.RedLight);
        Step(0.1f);
        Assert.Equal(1, Chaptter.instance.RedLight);
        Assert.True(hud.RedLightPanel.activeSelf);
        Assert.Equal("Red Light", hud.RedLightText.text);
        Assert.True(hud.RedPanel.GetComponent<RedAniamtionEdit>().Waiting.activeSelf);

        // Passing the green light gives 20 XP, shows the XP text and ends the waiting state.
        MoveCar(PlayScene.GreenLight);
        Step(0.1f);
        Assert.Equal(20, ZPlayerPrefs.GetInt("XP"));
        Assert.Equal("Green Light +20 XP", hud.AddXPText.GetComponent<Text>().text);
        Assert.False(hud.RedPanel.GetComponent<RedAniamtionEdit>().Waiting.activeSelf);

        // At speed 40 with the engine on, the speed-limit warning appears.
        TurnEngineOn();
        Car.GetComponent<Drivetrain>().speed = 40;
        Step(0.1f);
        Assert.True(hud.MaxSpeed.activeSelf);
        Assert.Equal("Speed limit!", hud.MaxSpeedText.text);

        // Pressing gas shows the safety-belt warning.
        Press("gasButton", 0.1f);
        Assert.True(hud.SaffetyP.activeSelf);
        Assert.Equal("Safety Belt", hud.SaffetyText.text);

        // Hitting the wall counts one crash and shows the Accident panel.
        MoveCar(PlayScene.Wall);
        Step(0.1f);
        Assert.True(hud.CrashtPanel.activeSelf);
        Assert.Equal("Accident", hud.CrashText.text);
        Assert.Equal(1, Chaptter.instance.Crash);
    }

    [Fact]
    public void MissionFailed()
    {
        Launch();
        StartChapter("Standart");
        MisssionFailed failed = Find<MisssionFailed>();
        // A failed mission pauses time and offers a second chance.
        failed.EnablePanel();
        Assert.Equal(0f, Time.timeScale);
        Assert.True(failed.MissonFailedPanel.activeSelf);
        Assert.Equal("Would you like  a second chance?", failed.EditText.text);

        // A second chance costs 1500. With 100 the NoCash panel appears and time stays paused;
        // with 1600, 100 remains and time resumes.
        Cash(100);
        failed.Cash();
        Assert.True(failed.NoCash.activeSelf);
        Assert.Equal(0f, Time.timeScale);

        Cash(1600);
        failed.Cash();
        Assert.Equal(100, ZPlayerPrefs.GetInt("Cash"));
        Assert.Equal(1f, Time.timeScale);
        Assert.False(failed.MissonFailedPanel.activeSelf);

        // Leaving the failed mission returns to the Garage scene.
        failed.MainMenuEnable();
        Step(0.1f);
        Assert.Equal("Garage", Scene);
    }

    [Fact]
    public void CameraViews()
    {
        Launch();
        StartCareer();
        CarCamera rig = CarCamera.instance;
        // After 3 s the orbit camera follows at 5 to 8 units from the car, and the minimap camera
        // sits 100 above it.
        MoveCar(new Vector3(0, 0, 30));
        Step(3);
        Assert.InRange(Vector3.Distance(rig.transform.position, Car.transform.position), 5f, 8f);
        Assert.Equal(Car.transform.position + new Vector3(0, 100, 0), MiniMapCamera.instanca.transform.position);

        float yaw = rig.transform.eulerAngles.y;
        // A drag turns the camera by more than 10°. LerpAngle at t = 1 returns yaw plus the
        // shortest signed delta, so crossing 0/360 can't inflate the measured turn.
        Program.Run("touch CameraDragArea 0.5");
        Assert.False(UISmoothRotator.CamRot);
        Assert.True(Mathf.Abs(Mathf.LerpAngle(yaw, rig.transform.eulerAngles.y, 1) - yaw) > 10);

        // ChangeCamera cycles from the FPS seat to the wheel view, then back to the unparented
        // orbit camera.
        rig.ChangeCamera();
        Assert.Same(Car.GetComponent<Drivetrain>().FPS_CamPos, rig.transform.parent);
        Vector3 seat = rig.transform.position;
        rig.ChangeCamera();
        Assert.Same(Car.GetComponent<Drivetrain>().Wheel_CamPos, rig.transform.parent);
        Assert.NotEqual(seat, rig.transform.position);
        rig.ChangeCamera();
        Assert.Null(rig.transform.parent);
        Assert.Equal(CarCamera.CameraType.Orbit, rig.CurCamera);

        // The scene helpers track the car: Point sits 3 above it, Shadow sits at its position, and
        // PositionStablizer holds x at 10.
        Assert.Equal(Car.transform.position + new Vector3(0, 3, 0), Find<Point>().transform.position);
        Assert.Equal(Car.transform.position, Car.transform.Find("Shadow").position);
        Assert.Equal(10f, Find<PositionStablizer>().transform.position.x);
        // The probe expects fog on while the FogLayer camera renders, while RenderSettings.fog is
        // off outside that render.
        FogProbe probe = Find<FogLayer>().gameObject.AddComponent<FogProbe>();
        Step(0.1f);
        Assert.True(probe.FogWhileRendering);
        Assert.False(RenderSettings.fog);
    }

    /// <summary>Records the fog its camera renders with.</summary>
    public class FogProbe : MonoBehaviour
    {
        /// <summary>
        /// Set on each render of the camera this component is attached to.
        /// </summary>
        public bool FogWhileRendering;
        /// <summary>
        /// Unity calls OnPreRender on components of a camera's object just before that camera
        /// renders, so this records the fog setting at that moment.
        /// </summary>
        void OnPreRender() => FogWhileRendering = RenderSettings.fog;
    }

    [Fact]
    public void MissionPanelsAndSceneHelpers()
    {
        Launch();
        StartCareer();
        Missions missions = Find<Missions>();
        // Career play opens the mission start panel with its one-customer task text.
        Assert.True(missions.MissionsStartPanel.activeSelf);
        Assert.Equal("1 Tane Müşteri Al teslim et", missions.SText.text);
        missions.MissionsStartPanelClose();
        Step(0.1f);
        Assert.False(missions.MissionsStartPanel.activeSelf);
        // Closing the start panel leaves traffic running: the AI car and its first renderer are
        // enabled, the timer counts, and an FPS label is drawn.
        OnTriggerAi traffic = Find<OnTriggerAi>();
        Assert.True(traffic.GetComponent<AI_Car>().enabled);
        Assert.True(traffic._renderers0[0].enabled);
        Assert.StartsWith("Time : 0:", Find<Timer>().timerText.text);
        Assert.Contains(Engine.GuiLabels, label => label.StartsWith("FPS : 59"));

        // One delivery finishes the mission and shows both the final panel and the finish panel.
        // OkeyFinis closes the finish panel and disables the AI car.
        PickUp();
        DropOff();
        Assert.True(missions.MissionsFinalPanel.activeSelf);
        Assert.Equal("Gorev Tamamlandi", missions.FText.text);
        Assert.True(Find<MissonManager>().FinisPanel.activeSelf);
        Find<MissonManager>().OkeyFinis();
        Step(0.1f);
        Assert.False(Find<MissonManager>().FinisPanel.activeSelf);
        Assert.False(traffic.GetComponent<AI_Car>().enabled);
    }
}
