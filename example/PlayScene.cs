/*
 * Builds the play scenes from one Build method whose three flags choose the mode: Career passes
 * none, and Mission, Free and Challenge each set their own flag. Every mode gets the same HUD,
 * GameManager, camera rig, one car per CarCount index, the taxi run with its ads, and the city
 * triggers. The flags switch fields such as isChaptter, isFreeMod and isChallanceMod, and they add
 * the mode's own scripts near the end. FillReferences runs last, once all objects exist.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using static SceneKit;

/// <summary>
/// The play scenes: the career taxi run, the chapters, free drive and the challenge. They share the
/// city, the cars and the HUD; each mode adds its own scripts.
/// </summary>
public static class PlayScene
{
    /// <summary>Layer of the obstacles the parking sensor sees.</summary>
    public const int ObstacleLayer = 8;

    // Pickups lie within 60 units of the car's start and beside each drop-off, drop-offs 300 to
    // 500 units from the start.
    public static readonly Vector3[] Pickups =
    {
        new Vector3(20, 0, 10), new Vector3(-30, 0, 25), new Vector3(35, 0, -20), new Vector3(10, 0, 45),
        new Vector3(365, 0, 10), new Vector3(15, 0, 435), new Vector3(-285, 0, 310), new Vector3(275, 0, -250),
    };
    /// <summary>
    /// The four drop-offs lie 350, 420, about 424 and about 368 units from the origin. Each has a
    /// pickup nearby, such as (365, 0, 10), which is about 18 units from (350, 0, 0).
    /// </summary>
    public static readonly Vector3[] DropOffs = { new Vector3(350, 0, 0), new Vector3(0, 0, 420), new Vector3(-300, 0, 300), new Vector3(260, 0, -260) };
    public static readonly Vector3 PetrolStation = new Vector3(-40, 0, -40);
    /// <summary>
    /// RedLight places both the red light trigger and the larger RedScreen trigger; GreenLight
    /// mirrors it at x = −60.
    /// </summary>
    public static readonly Vector3 RedLight = new Vector3(60, 0, 0);
    public static readonly Vector3 GreenLight = new Vector3(-60, 0, 0);
    public static readonly Vector3 Wall = new Vector3(0, 0, 80);

    /// <summary>
    /// At most one flag is set per mode, so the career-only branch in Build runs only when all
    /// three are false.
    /// </summary>
    public static void Career() => Build(false, false, false);
    public static void Mission() => Build(false, true, false);
    public static void Free() => Build(true, false, false);
    public static void Challenge() => Build(false, false, true);

    static void Build(bool free, bool mission, bool challenge)
    {
        Add<LanguageManager>("LanguageManager");

        // HUD
        var hud = Add<MobileButtons>("MobileButtons");
        hud.MaxSpeedScript = Add<Criminal_MaxSpeed>("MaxSpeedScript").gameObject;
        hud.SaffetyPanel = Add<Criminal_Saffety>("SaffetyPanel").gameObject;
        var crash = Add<Criminal_Crash>("CrashScript");
        // The mission flag sets isChaptter on the crash script, the red light and the taxi run
        // alike.
        crash.isChaptter = mission;
        hud.CrashScript = crash.gameObject;
        var overlay = Add<RedAniamtionEdit>("RedPanel");
        Hidden(overlay, "Waiting");
        hud.RedPanel = overlay.gameObject;
        Hidden(hud, "SaffetyP", "MaxSpeed", "CrashtPanel", "RedLightPanel", "GameOver", "Loading");
        hud.LoadingBar = Obj("LoadingBar");
        // The loading bar gets a RectTransform sized 400 by 40.
        hud.LoadingBar.AddComponent<RectTransform>().sizeDelta = new Vector2(400, 40);
        hud.TaximeterKM = Add<Text>("TaximeterKM").gameObject;
        hud.TaximeterMoney = Add<Text>("TaximeterMoney").gameObject;
        hud.AddSecondText = Add<Text>("AddSecondText", null, false).gameObject;
        hud.AddCashText = Add<Text>("AddCashText", null, false).gameObject;
        hud.AddXPText = Add<Text>("AddXPText", null, false).gameObject;
        // gas, handbrake and horn are kept as locals because NewFeatures receives them below; left
        // and right go only to MobileButtons.
        var gas = Add<UIController>("gasButton");
        var handbrake = Add<UIController>("handbrakeButton");
        hud.gasButton = gas.gameObject;
        hud.handbrakeButton = handbrake.gameObject;
        hud.leftButton = Add<UIController>("leftButton").gameObject;
        hud.rightButton = Add<UIController>("rightButton").gameObject;
        var horn = Add<UIController>("hornButton");
        Add<UISmoothRotator>("CameraDragArea");

        var manager = Add<GameManager>("GameManager");
        Hidden(manager, "LoadingMenu");
        // Two traffic systems, each with a single AI car built by Traffic.
        manager.TrafficSystemReady = Traffic("TrafficSystemReady");
        manager.TrafficSystemYuDe = Traffic("TrafficSystemYuDe");

        // Camera rig: the rendering camera is its first child, the navigation arrow the second.
        var rig = Add<CarCamera>("CarCamera");
        var camera = Add<Camera>("Camera", rig.transform);
        // Tagging it MainCamera makes it the camera Unity returns as Camera.main.
        camera.gameObject.tag = "MainCamera";
        camera.gameObject.AddComponent<FogLayer>().isFog = true;
        var arrow = Add<Arrow>("Arrow", rig.transform);
        // The arrow starts disabled; every car's Drivetrain receives this same Arrow as
        // ArrowScript in Car.
        arrow.enabled = false;
        rig.Arrow = arrow.gameObject;
        var miniMap = Add<MiniMapCamera>("MiniMapCamera");
        miniMap.gameObject.AddComponent<Camera>();
        var route = Add<MiniMapNavigation>("MiniMapNavigation");
        route._line = route.gameObject.AddComponent<LineRenderer>();

        // One car per SelectedCar index, all at the start; GameManager keeps the selected one.
        var tuning = Add<PlayTuning>("PlayTuning");
        manager.Vehicles = new GameObject[GarageScene.CarCount];
        for (int i = 0; i < GarageScene.CarCount; i++)
        {
            GameObject car = Car(i, arrow, challenge);
            manager.Vehicles[i] = car;
            // Vehicles[i] and the PlayTuning entry with id i both hold Taxi i. MeshStatic looks up
            // Wheel0 to Wheel3, which Car creates; a missing wheel makes Find return null and
            // .gameObject throw. MeshReplace and MaterialReplace each hold three new assets, named
            // Wheel0 to Wheel2.
            tuning.Cars.Add(new PlayTuning.Car_Features
            {
                id = i,
                Vehicle = car,
                mrigidbody = car.GetComponent<Rigidbody>(),
                MeshStatic = Enumerable.Range(0, 4).Select(w => car.transform.Find("Wheel" + w).gameObject).ToArray(),
                MeshReplace = Enumerable.Range(0, 3).Select(w => new Mesh { name = "Wheel" + w }).ToArray(),
                MaterialReplace = Enumerable.Range(0, 3).Select(w => new Material { name = "Wheel" + w }).ToArray(),
            });
        }

        var features = Add<NewFeatures>("NewFeatures");
        features.GasButton = gas;
        features.HornButton = horn;
        features.HandBrakeButton = handbrake;
        // 1 << 8 = 256 is the mask for ObstacleLayer alone; the wall below is put on that layer.
        features.SensorLayers = 1 << ObstacleLayer;
        features.DefaultColor = new Color(0.3f, 0.3f, 0.3f);
        features.TurnOnCarSound = Clip("TurnOnCar", 1.5f);
        features.TurnOffCarSound = Clip("TurnOffCar", 1f);
        // Five colours from red through yellow to green, one for each sensor bar.
        Color[] lit = { new Color(1, 0, 0), new Color(1, 0.5f, 0), new Color(1, 1, 0), new Color(0.5f, 1, 0), new Color(0, 1, 0) };
        for (int i = 0; i < 5; i++)
        {
            // Fills the public fields Front1 to Front5 and Back1 to Back5 by name: i = 0 makes
            // Front1 and Back1 red, and i = 4 makes Front5 and Back5 green. If a field is missing
            // from NewFeatures, GetField returns null and SetValue throws.
            typeof(NewFeatures).GetField("Front" + (i + 1)).SetValue(features, SensorBar("Front" + (i + 1), lit[i]));
            typeof(NewFeatures).GetField("Back" + (i + 1)).SetValue(features, SensorBar("Back" + (i + 1), lit[i]));
        }
        var gear = Add<DR_Object>("GearShift");
        Obj("GearKnob", gear.transform).AddComponent<RectTransform>();
        // The knob travels between y = 40 and y = −40, 80 units in all.
        gear.TopPos = new Vector3(0, 40, 0);
        gear.BottomPos = new Vector3(0, -40, 0);
        Add<LoadBreak>("LoadBreak");

        // The taxi run and its ads.
        var ads = Add<ADSManager>("ADSManager");
        // ADSManager is shared by UnityAddFree, ADSRandom and the taxi run, and ADSRandom also
        // holds the UnityAddFree.
        var adsFree = Add<UnityAddFree>("UnityAddFree");
        adsFree.AdsManager = ads;
        var adsRandom = Add<ADSRandom>("ADSRandom");
        adsRandom.Unityaddfree = adsFree;
        adsRandom.AdsManager = ads;
        adsRandom.isChallanceMod = challenge;
        var run = Add<PedestrianSystem>("PedestrianSystem");
        run.isFreeMod = free;
        run.isChaptter = mission;
        run.Unityaddfree = adsFree;
        run.AdsManager = ads;
        run.Adsrandom = adsRandom;
        // Names follow the array index, so Pickups[5] becomes Pickup5 and DropOffs[2] becomes
        // DropOff2; the transforms keep the arrays' order.
        run.PedestrianPoss = Pickups.Select((p, i) => At("Pickup" + i, p).transform).ToList();
        run.PedestrianTargetPoss = DropOffs.Select((p, i) => At("DropOff" + i, p).transform).ToList();
        // Three pedestrian models with indexes 0, 1 and 2, each built by Pedestrian.
        run.PedestrianModels = Enumerable.Range(0, 3).Select(Pedestrian).ToList();
        // The pickup place is set up once, with its 8 by 3 by 8 trigger and scripts, then handed
        // to the run through Engine.Asset as PedestrianPlacePrefab.
        GameObject place = Obj("PedestrianPlace");
        Trigger(place, new Vector3(8, 3, 8));
        place.AddComponent<PlaceOfPedestrian>();
        place.AddComponent<LookAtTap>();
        run.PedestrianPlacePrefab = Engine.Asset(place);

        // The city: petrol station, traffic lights, a wall, a coin and the scene helpers.
        Trigger(At("PetrolStation", PetrolStation), new Vector3(10, 4, 10)).gameObject.AddComponent<PetrolArea>();
        GameObject red = At("RedLight", RedLight);
        Trigger(red, new Vector3(6, 4, 6));
        red.AddComponent<Criminal_RedLight>().isChaptter = mission;
        red.AddComponent<SvetaforEnable>();
        // RedScreen shares the red light's position, with a 20 by 20 trigger around the light's 6
        // by 6 one.
        GameObject redScreen = At("RedScreen", RedLight);
        redScreen.tag = "RedScreen";
        Trigger(redScreen, new Vector3(20, 4, 20));
        GameObject green = At("GreenLight", GreenLight);
        Trigger(green, new Vector3(6, 4, 6));
        green.AddComponent<Criminal_GreenLight>();
        green.AddComponent<SvetaforFalse>();
        GameObject wall = At("Wall", Wall);
        // A solid 10 by 3 by 1 collider on ObstacleLayer, unlike the trigger boxes around it.
        wall.layer = ObstacleLayer;
        wall.AddComponent<BoxCollider>().size = new Vector3(10, 3, 1);
        // Trigger returns the collider, so the script is added through its gameObject, as for the
        // petrol station above.
        Trigger(At("Coin", new Vector3(0, 0, -20)), Vector3.one).gameObject.AddComponent<CoinBehaviour>();
        Add<PointTest>("PointTest");
        Add<PositionStablizer>("MapLabel").x = 10f;
        Add<Distanotor>("Distanotor");
        Add<ColliderDelete>("ColliderDelete");
        Add<EditorV2>("EditorV2");
        Add<MissonEditor>("MissonEditor");
        Add<TransformClientCar>("TransformClientCar");
        Hidden(Add<MisssionFailed>("MisssionFailed"), "MissonFailedPanel", "NoCash");

        // Career only: the missions, the mission manager, the timer and the stats.
        if (!free && !mission && !challenge)
        {
            Hidden(Add<Missions>("Missions"), "MissionsStartPanel", "MissionsFinalPanel");
            Hidden(Add<MissonManager>("MissonManager"), "StarterPanel", "FinisPanel");
            Add<Timer>("Timer");
            Add<StatsShower>("StatsShower");
        }
        if (mission)
        {
            Add<Chaptter>("Chaptter");
            var chapter = Add<ChapterButton>("ChapterButton");
            Hidden(chapter, "FinialPanel", "Complete", "Failed", "StandartPanel", "TimeTrailPanel", "RedLightPanel", "CrashPanel", "RcTipeXpPanel", "RcTipeCashPanel", "ChallancePanel");
            // FinialPanel is read right after Hidden on ChapterButton, so that call must fill it
            // first.
            chapter.FinialPanel.AddComponent<StatsChapter>();
            Add<UnityRewardedMissonFailed>("UnityRewardedMissonFailed");
        }
        // PlayChallance is added in both chapter and challenge modes, Operatordeneme only in
        // challenge.
        if (mission || challenge)
        {
            Hidden(Add<PlayChallance>("PlayChallance"), "OObject1", "OObject2", "OObject3");
        }
        if (challenge) Add<Operatordeneme>("Operatordeneme");

        // Runs after every mode's scripts exist.
        FillReferences();
    }

    /// <summary>
    /// Creates an object and places it at a world position.
    /// </summary>
    static GameObject At(string name, Vector3 position)
    {
        GameObject go = Obj(name);
        go.transform.position = position;
        return go;
    }

    /// <summary>
    /// Adds a trigger box of the given size and returns it for chaining.
    /// </summary>
    static BoxCollider Trigger(GameObject go, Vector3 size)
    {
        var box = go.AddComponent<BoxCollider>();
        box.isTrigger = true;
        box.size = size;
        return box;
    }

    /// <summary>
    /// Creates an Image in the given colour for one sensor bar.
    /// </summary>
    static Image SensorBar(string name, Color color)
    {
        var bar = Add<Image>(name);
        bar.color = color;
        return bar;
    }

    /// <summary>
    /// Builds one player taxi named by its index, tagged "Player", with a 2 by 1.5 by 4.5 box
    /// collider and a Rigidbody. Its child objects give Drivetrain its camera points and
    /// NewFeatures_Car its sensors, lights and signals.
    /// </summary>
    static GameObject Car(int index, Arrow arrow, bool challenge)
    {
        GameObject car = Obj("Taxi" + index);
        car.tag = "Player";
        car.AddComponent<BoxCollider>().size = new Vector3(2, 1.5f, 4.5f);
        car.AddComponent<Rigidbody>();
        var drivetrain = car.AddComponent<Drivetrain>();
        // The driver's seat and a view beside the front right wheel.
        drivetrain.FPS_CamPos = Obj("FPS_CamPos", car.transform).transform;
        // The driver's seat sits 0.4 left of centre, 1.1 up and 0.2 forward.
        drivetrain.FPS_CamPos.localPosition = new Vector3(-0.4f, 1.1f, 0.2f);
        drivetrain.Wheel_CamPos = Obj("Wheel_CamPos", car.transform).transform;
        drivetrain.Wheel_CamPos.localPosition = new Vector3(1.3f, 0.5f, 0.6f);
        drivetrain.ArrowScript = arrow;
        car.AddComponent<Axles>();
        car.AddComponent<CarDynamics>();
        car.AddComponent<SoundController>();
        car.AddComponent<Arcader>().enabled = false;
        car.AddComponent<CameraSettings>();
        car.AddComponent<RedAniamtion>().isChallanceMod = challenge;
        car.AddComponent<SavePosition>();
        var parts = car.AddComponent<NewFeatures_Car>();
        parts.FrontSensor = Obj("FrontSensor", car.transform).transform;
        // The sensors sit 2.3 units ahead of and behind the centre, just past the collider's half
        // length of 2.25. The back one is turned 180 degrees so it faces backwards.
        parts.FrontSensor.localPosition = new Vector3(0, 0.5f, 2.3f);
        parts.BackSensor = Obj("BackSensor", car.transform).transform;
        parts.BackSensor.localPosition = new Vector3(0, 0.5f, -2.3f);
        parts.BackSensor.localRotation = Quaternion.Euler(0, 180, 0);
        parts.FrontLights = Obj("FrontLights", car.transform);
        parts.BackBrakeLights = Obj("BackBrakeLights", car.transform);
        parts.Front_RightSignal = Obj("Front_RightSignal", car.transform);
        parts.Front_LeftSignal = Obj("Front_LeftSignal", car.transform);
        parts.Back_RightSignal = Obj("Back_RightSignal", car.transform);
        parts.Back_LeftSignal = Obj("Back_LeftSignal", car.transform);
        // These four wheels, Wheel0 to Wheel3, are what Build looks up by name for the PlayTuning
        // entry.
        for (int w = 0; w < 4; w++)
        {
            GameObject wheel = Obj("Wheel" + w, car.transform);
            wheel.AddComponent<MeshFilter>();
            wheel.AddComponent<MeshRenderer>();
        }
        // Nearby traffic wakes up inside this zone.
        GameObject zone = Obj("OptimiZone", car.transform);
        zone.tag = "Optimi";
        // A 120 by 10 by 120 trigger tagged "Optimi".
        Trigger(zone, new Vector3(120, 10, 120));
        var point = Add<Point>("Point", car.transform);
        point.Target = car.transform;
        point.height = 3f;
        // Point follows its own car at a height of 3.
        point.isReady = true;
        var shadow = Add<RCCShadowRotConst>("Shadow", car.transform);
        // The shadow script gets its own transform as shadow and this car as Player.
        shadow.shadow = shadow.transform;
        shadow.Player = car.transform;
        return car;
    }

    /// <summary>
    /// Builds a traffic system holding one disabled AI car at (30, 0, 30), with the same box size
    /// as the taxi. The car's OnTriggerAi gets the car's MeshRenderer in a one-element array.
    /// </summary>
    static GameObject Traffic(string name)
    {
        GameObject system = Obj(name);
        GameObject aiCar = Obj(name + "Car", system.transform);
        aiCar.transform.position = new Vector3(30, 0, 30);
        aiCar.AddComponent<BoxCollider>().size = new Vector3(2, 1.5f, 4.5f);
        aiCar.AddComponent<Rigidbody>();
        aiCar.AddComponent<AI_Car>().enabled = false;
        aiCar.AddComponent<OnTriggerAi>()._renderers0 = new[] { aiCar.AddComponent<MeshRenderer>() };
        aiCar.AddComponent<OnTriggerTF>();
        aiCar.AddComponent<OnTrigger>();
        return system;
    }

    /// <summary>
    /// Builds one pedestrian model whose PedestrianType holds the given index, and returns it
    /// through Engine.Asset.
    /// </summary>
    static GameObject Pedestrian(int index)
    {
        GameObject model = Obj("Pedestrian");
        model.AddComponent<Animator>();
        model.AddComponent<PedestrianType>()._index = index;
        model.AddComponent<CharacterInfo>();
        model.AddComponent<PedSelect>();
        return Engine.Asset(model);
    }
}
