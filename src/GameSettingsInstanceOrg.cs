/*
 * Keeps one settings object alive across scene loads: the first instance stores itself in the
 * static field and survives loads, and any later copy destroys itself. It turns a graphics choice
 * saved in ZPlayerPrefs ("low", "medium" or "high") into a Unity quality level, both at Start and
 * on demand. It also reads saved cash and plays a button sound from its own AudioSource. When a
 * scene whose name contains "play" loads, it toggles two objects on GameManager.instance according
 * to that graphics choice.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameSettingsInstanceOrg : MonoBehaviour {
    private AudioSource _audioSource;
    static GameSettingsInstanceOrg _instance;

    /// <summary>
    /// Serializable so entries in the Cars list can be edited in the Inspector; the Range
    /// attributes only limit the Inspector sliders, not values assigned from code.
    /// </summary>
    [System.Serializable]
    public class Car_Features
    {
        public int id;
        public int Power;
        public int Weight;
        public int MaxSpeed;
        public int Price;

        public int MaxDriveForce;
        [Range(0, 1)] public float AntiRoll;
        [Range(0, 3)] public float TireFriction;
        public int MaxBrakeForce;
    }

    public List<Car_Features> Cars = new List<Car_Features>();
    [HideInInspector] public Color ReflectionColor = new Color32(255, 184, 30, 255);
    [HideInInspector] public Color SpecularColor = new Color32(255, 184, 30, 255);
    [HideInInspector] public Color Default_CarColor = new Color32(255, 255, 255, 255);

    public Color32 GetMainColor()
    {
        return Default_CarColor;
    }
    public static GameSettingsInstanceOrg instance
    {
        get
        {
            return _instance;
        }
    }

    public void PlayButtonSound()
    {
        // Relies on Start having cached _audioSource; calling this before Start, or on an object
        // without an AudioSource, throws.
        _audioSource.Play();
    }

    // Use this for initialization
    void Start () {
        string gr = ZPlayerPrefs.GetString("Graphic");
        _audioSource = GetComponent<AudioSource>();

        // Higher names map to lower indices, high 0, medium 1 and low 2, the same mapping
        // ChangeGraphicLevel uses; an empty or unknown stored value leaves the current quality
        // level untouched.
        if (gr == "low")
        {
            if (QualitySettings.GetQualityLevel() != 2)
                QualitySettings.SetQualityLevel(2);
        }
        else if (gr == "medium")
        {
            if (QualitySettings.GetQualityLevel() != 1)
                QualitySettings.SetQualityLevel(1);
        }
        else if (gr == "high")
        {
            if (QualitySettings.GetQualityLevel() != 0)
                QualitySettings.SetQualityLevel(0);
        }
    }

    public static int GetCash()
    {
        return ZPlayerPrefs.GetInt("Cash");
    }

    public void ChangeGraphicLevel(GraphicType GT)
    {
        if (GT == GraphicType.High)
            QualitySettings.SetQualityLevel(0);
        else if (GT == GraphicType.Medium)
            QualitySettings.SetQualityLevel(1);
        else if (GT == GraphicType.Low)
            QualitySettings.SetQualityLevel(2);

        ZPlayerPrefs.SetString("Graphic", GT.ToString().ToLower());
    }

    public GraphicType GetGraphicLevel()
    {
        string gr = ZPlayerPrefs.GetString("Graphic");

        if (gr == "low")
            return GraphicType.Low;
        else if (gr == "medium")
            return GraphicType.Medium;
        else if (gr == "high")
            return GraphicType.High;

        // A missing or unknown value stores "medium" and recurses once; the second call finds
        // "medium" and returns Medium, so the default is also persisted.
        ZPlayerPrefs.SetString("Graphic", GraphicType.Medium.ToString().ToLower());
        return GetGraphicLevel();
    }

    void Awake()
    {
        if (_instance == null)
        {
            _instance = this;
            DontDestroyOnLoad(transform);
        }
        else if (_instance != this)
        {
            Destroy(gameObject);
            // Returning here keeps duplicate copies from subscribing the scene-loaded handler.
            return;
        }

        // Only the surviving instance subscribes; ToLower makes the match case-insensitive, so a
        // scene named "GamePlay" also qualifies.
        SceneManager.sceneLoaded += (Scene _scene, LoadSceneMode b) =>
        {
            if (_scene.name.ToLower().Contains("play"))
            {
                if (GetGraphicLevel() == GraphicType.Low)
                {
                    GameManager.instance.TrafficSystemReady.SetActive(false);
                    GameManager.instance.TrafficSystemYuDe.SetActive(true);
                }
                else
                {
                    GameManager.instance.TrafficSystemReady.SetActive(true);
                    GameManager.instance.TrafficSystemYuDe.SetActive(false);
                }
            }
        };
    }
}
