// Stand-in for Unity's engine services: Time, Debug, PlayerPrefs (one file named by the
// PLAYERPREFS_FILE environment variable), Resources, Application, settings, Input, yield
// instructions, WWW (real HTTP; http_proxy points it elsewhere), Social and GUI.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime => Engine.FrameTime * timeScale;
        public static float time => (float)Engine.time;
        public static float realtimeSinceStartup => (float)Engine.realtime;
    }

    public static class Debug
    {
        static void Write(string line)
        {
            Engine.Log.Add(line);
            Console.WriteLine(line);
        }
        public static void Log(object message) => Write(message?.ToString() ?? "Null");
        public static void LogWarning(object message) => Write("Warning: " + message);
        public static void LogError(object message) => Write("Error: " + message);
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, string[]> values;
        static string path;

        static Dictionary<string, string[]> Values
        {
            get
            {
                if (values != null) return values;
                path = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
                if (string.IsNullOrEmpty(path))
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity-standin", "PlayerPrefs.json");
                values = File.Exists(path)
                    ? JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(path))
                    : new Dictionary<string, string[]>();
                return values;
            }
        }

        /// <summary>Forgets the loaded values; the next call reads the file the setting names now.</summary>
        internal static void Reload() => values = null;

        static void Set(string key, string type, string value)
        {
            if (Values.TryGetValue(key, out string[] old) && old[0] == type && old[1] == value) return;
            Values[key] = new[] { type, value };
            // Every change is written to the file at once, whereas Unity writes on Save or quit.
            Save();
        }

        static string Get(string key, string type) =>
            Values.TryGetValue(key, out string[] v) && v[0] == type ? v[1] : null;

        public static void SetInt(string key, int value) => Set(key, "int", value.ToString(CultureInfo.InvariantCulture));
        public static void SetFloat(string key, float value) => Set(key, "float", value.ToString("R", CultureInfo.InvariantCulture));
        public static void SetString(string key, string value) => Set(key, "string", value);
        public static int GetInt(string key, int defaultValue = 0) =>
            Get(key, "int") is string s ? int.Parse(s, CultureInfo.InvariantCulture) : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0f) =>
            Get(key, "float") is string s ? float.Parse(s, CultureInfo.InvariantCulture) : defaultValue;
        public static string GetString(string key, string defaultValue = "") => Get(key, "string") ?? defaultValue;

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            File.WriteAllText(path, JsonSerializer.Serialize(Values));
        }
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public static class Resources
    {
        /// <summary>Reads a file under the program's Resources folder, any extension.</summary>
        public static Object Load(string path)
        {
            string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? "");
            string file = Directory.Exists(dir)
                ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault()
                : null;
            // Any file that is found comes back as a TextAsset holding its text, whereas Unity
            // returns the asset as its imported type.
            return file == null ? null : new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(file) };
        }
    }

    public enum SystemLanguage { English, German, Turkish, Russian, Portuguese, Ukrainian, Belarusian, Unknown }
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        /// <summary>
        /// A fixed value, unlike Unity, which gives the project's bundle identifier.
        /// </summary>
        public static string identifier => "com.DefaultCompany.Game";
        public static bool isPlaying => true;

        /// <summary>Set by INTERNET_REACHABILITY (a NetworkReachability name); no network is the default.</summary>
        public static NetworkReachability internetReachability { get; set; } = Reachability();

        internal static NetworkReachability Reachability() =>
            Enum.TryParse(Environment.GetEnvironmentVariable("INTERNET_REACHABILITY"), out NetworkReachability r) ? r : NetworkReachability.NotReachable;

        public static SystemLanguage systemLanguage
        {
            get
            {
                switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
                {
                    case "en": return SystemLanguage.English;
                    case "de": return SystemLanguage.German;
                    case "tr": return SystemLanguage.Turkish;
                    case "ru": return SystemLanguage.Russian;
                    case "pt": return SystemLanguage.Portuguese;
                    case "uk": return SystemLanguage.Ukrainian;
                    case "be": return SystemLanguage.Belarusian;
                    default: return SystemLanguage.Unknown;
                }
            }
        }

        public static void OpenURL(string url)
        {
            // Only records the link, and nothing is opened.
            Engine.OpenedUrls.Add(url);
            Console.WriteLine("OpenURL: " + url);
        }

        public static void Quit()
        {
            // Only sets a flag that the host can read, and the process keeps running.
            Engine.QuitRequested = true;
            Console.WriteLine("Application.Quit");
        }
    }

    public static class QualitySettings
    {
        static int level;
        public static int GetQualityLevel() => level;
        public static void SetQualityLevel(int index) => level = index;
    }

    public static class RenderSettings { public static bool fog; }
    public static class AudioListener { public static float volume = 1f; }

    public static class Screen
    {
        /// <summary>
        /// A fixed width, whatever the display is.
        /// </summary>
        public static int width => 1920;
    }

    public struct Touch
    {
        public int fingerId;
        public Vector2 deltaPosition;
    }

    public static class Input
    {
        /// <summary>Set by the host.</summary>
        public static Touch[] touches = new Touch[0];
        public static Vector3 acceleration;
        public static Touch GetTouch(int index)
        {
            if (index < 0 || index >= touches.Length) throw new ArgumentException("Index out of bounds.");
            return touches[index];
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AsyncOperation
    {
        internal string sceneName;
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
        public bool allowSceneActivation = true;
    }

    public class WWWForm
    {
    }

    /// <summary>Real HTTP through HttpClient, which takes its proxy from http_proxy.</summary>
    public class WWW
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        readonly Task<string> request;
        string _text = "";

        public WWW(string url, WWWForm form)
        {
            // The form is not sent: the body is always an empty form, whereas Unity's WWW posts
            // the form's fields.
            request = Send(client.PostAsync(url, new FormUrlEncodedContent(new KeyValuePair<string, string>[0])));
        }

        async Task<string> Send(Task<HttpResponseMessage> call)
        {
            try
            {
                HttpResponseMessage response = await call;
                string body = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
                return body;
            }
            catch (Exception e)
            {
                error = e.Message;
                return "";
            }
        }

        /// <summary>Blocks until the reply is in, so a frame that resumes on it sees the result.</summary>
        internal void Wait()
        {
            _text = request.GetAwaiter().GetResult();
        }

        public bool isDone => request.IsCompleted;
        public string error { get; private set; }
        public string text { get { if (request.IsCompleted) Wait(); return _text; } }
    }

    public interface ILocalUser
    {
        void Authenticate(Action<bool> callback);
    }

    /// <summary>Routes to the Play Games stand-in, which refuses sign-in unless a test signs in.</summary>
    public static class Social
    {
        public static ILocalUser localUser => GooglePlayGames.PlayGamesPlatform.Instance;
        public static void ReportScore(long score, string board, Action<bool> callback) =>
            GooglePlayGames.PlayGamesPlatform.Instance.ReportScore(score, board, callback);
    }

    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

    public class GUIStyleState { public Color textColor; }

    public class GUIStyle
    {
        public FontStyle fontStyle;
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }

    public static class GUI
    {
        /// <summary>
        /// Only records the text, and nothing is drawn.
        /// </summary>
        public static void Label(Rect position, string text, GUIStyle style) => Engine.GuiLabels.Add(text);
    }
}
