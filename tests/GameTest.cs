using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class TestNetwork
{
    /// <summary>The download-counter stand-in; WWW and WebRequest reach it through http_proxy.</summary>
    public static DownloadCounterServer Server;

    [ModuleInitializer]
    internal static void Start()
    {
        Server = new DownloadCounterServer();
        Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + Server.Port);
        Program.RegisterScenes();
    }
}

/// <summary>
/// Each test gets its own PlayerPrefs file, a fresh engine and English as the system language.
/// </summary>
public abstract class GameTest : IDisposable
{
    readonly string prefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".json");

    protected GameTest()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefsFile);
        Language("en-US");
        TestNetwork.Server.PostReply = "success";
        Restart();
    }

    public void Dispose()
    {
        List<Exception> thrown = Engine.Exceptions.ToList();
        Engine.Reset();
        File.Delete(prefsFile);
        // A script message that threw fails the test, though the loop went on as Unity's does.
        Assert.Empty(thrown);
    }

    protected static void Language(string culture)
    {
        CultureInfo.CurrentUICulture = CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo(culture);
        CultureInfo.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
    }

    /// <summary>A new app session: the engine and the scripts' statics start over, the saved data stays.</summary>
    protected static void Restart()
    {
        Engine.Reset();
        DailyBonusSystem.isShowed = false;
        MainMenuManager.GameCount = 0;
        UnityAdd.AdsEnter = 0;
        UISmoothRotator.CamRot = false;
    }

    /// <summary>Starts the game in the Garage scene and runs its first frame.</summary>
    protected static void Launch()
    {
        Engine.LoadScene("Garage");
        Engine.Frame();
    }

    protected static void Relaunch()
    {
        Restart();
        Launch();
    }

    protected static void Step(float seconds) => Engine.Step(seconds);

    protected static T Find<T>() where T : Component => UnityEngine.Object.FindObjectsOfType<T>().First();

    protected static Text Label(string name) => UnityEngine.Object.FindObjectsOfType<Text>().First(t => t.name == name);

    protected static string Scene => UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;

    /// <summary>An inspector or private field of a script.</summary>
    protected static T Field<T>(object script, string name) =>
        (T)script.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(script);

    protected static void SetField(object script, string name, object value) =>
        script.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(script, value);

    protected static void Cash(int cash) => ZPlayerPrefs.SetInt("Cash", cash);

    /// <summary>Starts a career run from the Garage.</summary>
    protected static void StartCareer()
    {
        MainMenuManager.instance.ButtonEvents("Career");
        Step(2);
    }

    /// <summary>Picks a chapter goal in the Garage and loads the mission scene with car 0.</summary>
    protected static void StartChapter(string mode)
    {
        Find<ChaptterChance>().ButtonEvents("ChappterEnable");
        Find<ChapterSelect>().ChapterSel(mode);
        Find<CarCheck>().CarsEL("0");
        Find<Benzin>().Enter();
        MainMenuManager.instance.ButtonEvents("ChaptterGame");
        Step(2);
    }

    protected static GameObject Car => GameManager.instance.PlayerCar;

    protected static void MoveCar(Vector3 position) => Car.transform.position = position;

    /// <summary>Stops beside the waiting customer and waits out the loading and its cooldown.</summary>
    protected static Vector3 PickUp()
    {
        Vector3 pickup = PedestrianSystem.instance.Pedestrian_Model.position;
        MoveCar(pickup);
        Step(5.5f);
        return pickup;
    }

    /// <summary>Stops at the drop-off point and waits out the loading and the popups.</summary>
    protected static Vector3 DropOff()
    {
        Vector3 place = PedestrianSystem.instance.Pedestrian_Place.position;
        MoveCar(place);
        Step(5.5f);
        return place;
    }

    protected static void TurnEngineOn()
    {
        NewFeatures.instance.TurnCar();
        Step(2);
    }

    protected static void Press(string button, float seconds)
    {
        var control = UnityEngine.Object.FindObjectsOfType<UIController>().First(c => c.name == button);
        control.OnPointerDown(null);
        Step(seconds);
        control.OnPointerUp(null);
    }
}
