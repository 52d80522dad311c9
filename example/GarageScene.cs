/*
 * Builds the Garage scene by creating each menu object with its scripts, wiring their fields, and
 * calling FillReferences as the last step. Some objects are made once and handed to several
 * scripts. The loading screen goes to both MainMenuManager and ChallanceGarage, and the name field
 * to the menu and DrivingStart. Panels goes to Teklfiler and FreeCashBottomAds, and Teklfiler to
 * ClickSocial. The car table feeds GameSettingsInstanceOrg, while CarCount also sizes the car
 * models here and the vehicles in PlayScene.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using static SceneKit;

/// <summary>
/// The menu and garage scene, where the game starts, with the inspector values its scripts need.
/// </summary>
public static class GarageScene
{
    /// <summary>
    /// Also used by PlayScene for its vehicle array, and here for the car slots; it must not exceed
    /// the ten rows of CarData, or the settings loop in Build indexes past the table.
    /// </summary>
    public const int CarCount = 10;

    // Power (HP), weight (KG), max speed (km/h) and price of each car.
    static readonly int[,] CarData =
    {
        { 90, 1100, 160, 0 }, { 110, 1200, 175, 5000 }, { 130, 1250, 185, 10000 }, { 150, 1300, 195, 20000 },
        { 170, 1350, 205, 30000 }, { 190, 1400, 215, 45000 }, { 220, 1450, 225, 60000 }, { 250, 1500, 235, 80000 },
        { 300, 1550, 250, 100000 }, { 350, 1600, 260, 150000 },
    };

    /// <summary>
    /// Objects are created before any later line reads them; for example, panels.ClosePanel must
    /// exist before the offer panels are parented under it.
    /// </summary>
    public static void Build()
    {
        var settings = Add<GameSettingsInstanceOrg>("GameSettings");
        settings.gameObject.AddComponent<AudioSource>();
        // Each row becomes a Car_Features keyed by its index; for i = 3 this gives Power 150,
        // Weight 1300, MaxSpeed 195 and Price 20000.
        for (int i = 0; i < CarCount; i++)
            settings.Cars.Add(new GameSettingsInstanceOrg.Car_Features { id = i, Power = CarData[i, 0], Weight = CarData[i, 1], MaxSpeed = CarData[i, 2], Price = CarData[i, 3] });

        Add<LanguageManager>("LanguageManager");

        // Shared loading screen of the menu and the challenge garage.
        var loading = Add<CanvasGroup>("Loading");
        var main = Add<CanvasGroup>("Main");
        var loadingValue = Add<Image>("Loading_Value");
        var mainObstacle = Obj("Main_Obstacle");
        // A local function that captures the four loading-screen objects, so the menu and the
        // challenge garage receive the same instances through Set; it is called once for each of
        // them.
        void LoadingScreen(object script)
        {
            Set(script, "Loading", loading);
            Set(script, "Main", main);
            Set(script, "Loading_Value", loadingValue);
            Set(script, "Main_Obstacle", mainObstacle);
        }

        var nameField = Add<InputField>("NameText");
        var menu = Add<MainMenuManager>("MainMenuManager");
        menu.NameText = nameField;
        LoadingScreen(menu);
        // The same string names the created object and is passed to Set as the menu member to fill
        // with its transform.
        foreach (string dialog in new[] { "Diaglog_Exit", "Diaglog_Settings", "Diaglog_Multiplayer", "Diaglog_Stats", "Diaglog_Garage_Purchase", "Diaglog_Garage_NotEnoughCash", "Diaglog_Garage_Purchased" })
            Set(menu, dialog, Obj(dialog).transform);
        var carModels = new List<Transform>();
        // Each model gets the children FR, FL, Body and Taxi_Logo, plus two plates numbered by the
        // car, so model 2 carries FrontPlate2 and BackPlate2; CarModels keeps them in index order.
        for (int i = 0; i < CarCount; i++)
        {
            GameObject model = Obj("CarModel" + i);
            Obj("FR", model.transform);
            Obj("FL", model.transform);
            Add<MeshRenderer>("Body", model.transform);
            Add<MeshRenderer>("Taxi_Logo", model.transform);
            var plate = model.AddComponent<CarPlate>();
            plate.FrontPlate = Add<TextMeshPro>("FrontPlate" + i, model.transform);
            plate.BackPlate = Add<TextMeshPro>("BackPlate" + i, model.transform);
            carModels.Add(model.transform);
        }
        Set(menu, "CarModels", carModels);

        var intro = Add<DrivingStart>("DrivingStart");
        intro.NameText = nameField;
        Hidden(intro, "PanelStartP", "PanelAnimationP");
        // Both listeners run on every end of edit, including the one Program.Type fires, so the
        // menu and DrivingStart each react to the one shared name field.
        nameField.onEndEdit.AddListener(_ => menu.OnNameTextChanged());
        nameField.onEndEdit.AddListener(_ => intro.OnNameTextChanged());
        var names = Add<nameGenerator>("NameGenerator");
        intro.NGen = names;
        Add<Tutorial>("Tutorial").Kill = Obj("TutorialPanel", null, false);
        Hidden(Add<Flag>("Flag"), "Brazil", "Germany", "Turkey", "United_States", "Russian", "Ukrainian", "Belarusian");
        Hidden(Add<AnimationPlayEditor>("AnimationPlayEditor"), "ButtonOFF");

        Add<DailyBonusSystem>("DailyBonus");

        // Garage tuning: panels, sliders with their step buttons and the wheel pagers.
        var tuning = Add<TuningSelect>("TuningSelect");
        // The tuning panels are wired before the sliders, which GameSettingsInstance receives
        // together with the TuningSelect.
        Hidden(tuning, "Engine", "Transmission", "Suspensions", "Brakes", "Tires", "Body", "SuspensionsBig", "CamberBig", "TuningPanel");
        var garageTuning = Add<GameSettingsInstance>("GameSettingsInstance");
        garageTuning.Tuning = tuning;
        // Power runs from 0.5 to 1.5, starting at 1 with a step of 0.1, so ten presses reach
        // either end; the suspension sliders cover 20000 units in 20 steps of 1000.
        garageTuning.Power = TuningSlider("Power", 0.5f, 1.5f, 1f, 0.1f);
        garageTuning.SuspensionFront = TuningSlider("SuspensionFront", 10000f, 30000f, 20000f, 1000f);
        garageTuning.SuspensionRear = TuningSlider("SuspensionRear", 10000f, 30000f, 20000f, 1000f);
        garageTuning.CamberFront = TuningSlider("CamberFront", 0f, 1f, 0.5f, 0.1f);
        garageTuning.CamberRear = TuningSlider("CamberRear", 0f, 1f, 0.5f, 0.1f);
        garageTuning.BrakesFront = TuningSlider("BrakesFront", 3000f, 9000f, 6000f, 500f);
        garageTuning.BrakesRear = TuningSlider("BrakesRear", 3000f, 9000f, 6000f, 500f);
        garageTuning.HandbreakFront = TuningSlider("HandbreakFront", 3000f, 9000f, 6000f, 500f);
        garageTuning.HandbreakRear = TuningSlider("HandbreakRear", 3000f, 9000f, 6000f, 500f);
        Add<TiresA>("TiresA").objects = Many("TireA", 3);
        Add<TiresB>("TiresB").objects = Many("TireB", 3);
        Add<TiresC>("TiresC").objects = Many("TireC", 3);
        Add<UpEn>("UpEn").Engine = Obj("EngineUpgrade", null, false);

        // Rewards, offers, shop and social.
        Add<RewaredPack>("RewaredPack");
        var panels = Add<Panels>("Panels");
        Hidden(panels, "ClosePanel");
        foreach (string panel in new[] { "StarterPackPanel", "ShopPanel", "FreeCashPanel", "RewaredPanel" })
            Set(panels, panel, Obj(panel, panels.ClosePanel.transform, false));
        var offers = Add<Teklfiler>("Teklfiler");
        Hidden(offers, "LittlePack", "MediumPack", "RemoveAdsPack", "StarterPack", "FreeCashPanel", "RewaredFreeCash", "RewaredFreeXP",
            "RewaredUnlimitedGame", "RewaredFreeMod", "RewaredFreeCar0", "RewaredCashPack0", "RewaredFreeCar1", "RewaredCashPack1");
        offers.panel = panels;
        Add<FreeCashBottomAds>("FreeCashBottomAds").PanelKod = panels;
        Add<BannerScript>("Banner");
        var newSocial = Add<NewSocial>("NewSocial");
        newSocial.fb = WithButton("NewSocialFacebook");
        newSocial.intagram = WithButton("NewSocialInstagram");
        newSocial.fbGroup = WithButton("NewSocialFbGroup");
        newSocial.Youtube = WithButton("NewSocialYoutube");
        var clickSocial = Add<ClickSocial>("ClickSocial");
        clickSocial.facebook = WithButton("FacebookButton");
        clickSocial.intagram = WithButton("InstagramButton");
        clickSocial.youtube = WithButton("YoutubeButton");
        clickSocial.FBGorup = WithButton("FbGroupButton");
        // The one Teklfiler instance is shared with ClickSocial as Theklfiler.
        clickSocial.Theklfiler = offers;
        Add<Youtube>("Youtube");
        var chests = Add<TimeEnable>("TimeEnable");
        chests.enabled = false;
        // Range(1, 4) yields VideoChest1 to VideoChest4, so videos[0] holds VideoChest1, and the
        // lines below map them to Video1 through Video4.
        GameObject[] videos = Enumerable.Range(1, 4).Select(i => WithButton("VideoChest" + i)).ToArray();
        foreach (GameObject video in videos)
        {
            // Each chest starts with its button not interactable and its TimedChest disabled,
            // while TimeEnable itself is disabled above; Program.Touch invokes onClick only on an
            // interactable button.
            video.GetComponent<Button>().interactable = false;
            video.AddComponent<TimedChest>().enabled = false;
        }
        chests.Video1 = videos[0];
        chests.Video2 = videos[1];
        chests.Video3 = videos[2];
        chests.Video4 = videos[3];
        chests.clickSoical = clickSocial;
        var clickOther = Add<ClickOther>("ClickOther");
        clickOther.timeEnabled = chests.gameObject;
        clickOther.Rate = WithButton("RateButton");
        clickOther.Rate2 = WithButton("RateButton2");
        GameObject moneyButton = WithButton("MoneyButton");
        // Starts not interactable, so a touch does not click it until its state changes.
        moneyButton.GetComponent<Button>().interactable = false;
        Add<MoneyEnable>("MoneyEnable").ButtonPanel = moneyButton;
        Add<Purchaser>("Purchaser");
        var rewardedAds = Add<UnityAdsButton>("UnityAdsButton");
        Add<UnityAdd>("UnityAdd");
        Add<MainMenuAdsButton>("MainMenuAdsButton");
        WithButton("ButtonSound").AddComponent<PlaySound>()._audio = Clip("Click", 0.2f);

        // Network checks and the online counters.
        Hidden(Add<NetworkCheck>("NetworkCheck"), "Online", "Purchase");
        var internet = Add<ConrolInternet>("ConrolInternet");
        // NetworkCheck and ConrolInternet each get their own Online and Purchase objects, but only
        // ConrolInternet is passed on as NetCheck.
        Hidden(internet, "Online", "Purchase", "TopUser");
        Add<RandomName>("RandomName").NetCheck = internet;
        var purchases = Add<RandomPurchase>("RandomPurchase");
        purchases.objects = Many("RecentPurchase", 5, false);
        // The same nameGenerator feeds both DrivingStart and RandomPurchase.
        purchases.NGen = names;
        purchases.NetCheck = internet;
        var topUsers = Add<TopUserlersay>("TopUsers");
        topUsers.FUser2 = 152;
        topUsers.FUser3 = 121;
        topUsers.FUser4 = 97;
        topUsers.FUser5 = 64;

        // Career, free mode and challenge; the level-up after a challenge chapter starts first.
        Add<ChallanceLevelUp>("ChallanceLevelUp");
        var packs = Add<ChaptterChance>("ChaptterChance");
        packs.objects = Many("ChapterPack", 3, false);
        Hidden(packs, "ChappterPanel");
        Add<ChChance>("ChChance").objects = Many("Chapter", 10, false);
        var chapters = Add<ChapterSelect>("ChapterSelect");
        for (int i = 0; i < 3; i++)
        {
            // Each pass adds one entry to every list. For i = 0, 1, 2, StandartCheck is 1, 2, 3
            // and TimeTrailCheck is 100, 120, 140. RedLightCheck and CrashCheck are 3, 2, 1,
            // XpCheck is 500, 1000, 1500, and CashCheck is 150, 300, 450.
            chapters.Standart.Add(new ChapterSelect.Game_Standart { StandartCheck = i + 1 });
            chapters.TimeTrail.Add(new ChapterSelect.Game_TimeTrail { StandartCheck = i + 1, TimeTrailCheck = 100 + 20 * i });
            chapters.RedLight.Add(new ChapterSelect.Game_RedLight { StandartCheck = i + 1, RedLightCheck = 3 - i });
            chapters.Crash.Add(new ChapterSelect.Game_Crash { StandartCheck = i + 1, CrashCheck = 3 - i });
            chapters.Xp.Add(new ChapterSelect.Game_Xp { XpCheck = 500 * (i + 1) });
            chapters.Cash.Add(new ChapterSelect.Game_Cash { CashCheck = 150 * (i + 1) });
            chapters.Challance.Add(new ChapterSelect.Game_Challance { ChallanceCheck = i + 1 });
        }
        var fuel = Add<Benzin>("Benzin");
        Hidden(fuel, "CarSelect", "StartPanel", "NotFuel", "PulYoxdu", "GasPanel");
        // Reads packs.ChappterPanel, which the Hidden call on ChaptterChance fills, so that call
        // must stay before this line.
        fuel.ChapterPanel = packs.ChappterPanel;
        // CarCount − 1 gives nine slots for the ten cars.
        Add<CarCheck>("CarCheck").CarPack = Many("CarSlot", CarCount - 1, false);
        Hidden(Add<FreeModEnable>("FreeModEnable"), "B", "PulYoxdu", "Alindi");
        var challenge = Add<ChallanceGarage>("ChallanceGarage");
        Hidden(challenge, "ChallancePanel", "ChallanceSelect", "ChallanceLoading", "PulYoxdu");
        // ChallanceGarage gets the DrivingStart built earlier, the UnityAdsButton and the shared
        // loading screen.
        challenge.DrStart = intro;
        challenge.unityAds = rewardedAds;
        LoadingScreen(challenge);

        // Small helpers on the menu's buttons.
        Add<CashSystem>("CashSystem");
        Add<DeleteAll>("DeleteAll");
        Hidden(Add<OpenClose>("OpenClose"), "OpenFile");
        Hidden(Add<ButtonTest>("ButtonTest"), "Deneme");
        Add<CloseDialog>("CloseDialog");
        Add<TestIntance>("TestIntance");
        Add<instancePreess>("instancePreess");

        // Runs last, after every object and explicit field above exists.
        FillReferences();
    }

    /// <summary>
    /// Creates a slider named after the value plus "Slider", then sets its range and starting
    /// value. It adds a ValueCount holding the slider and the step size its buttons move by.
    /// </summary>
    static Slider TuningSlider(string name, float min, float max, float value, float step)
    {
        var slider = Add<Slider>(name + "Slider");
        slider.minValue = min;
        slider.maxValue = max;
        slider.value = value;
        var buttons = slider.gameObject.AddComponent<ValueCount>();
        buttons.MainSlider = slider;
        buttons.MainInt = step;
        return slider;
    }
}
