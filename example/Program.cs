using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// The start: loads the Garage scene and runs the frame loop, reading one command a line from
/// standard input until it ends or the game quits. It does the engine's part: a command calls a
/// script's method as a button press does, or moves time, the car or a finger.
/// </summary>
public static class Program
{
    public static void RegisterScenes()
    {
        Engine.RegisterScene("Garage", GarageScene.Build);
        Engine.RegisterScene("PlayScenes", PlayScene.Career);
        Engine.RegisterScene("PlayScenesMission", PlayScene.Mission);
        Engine.RegisterScene("PlayScenesFree", PlayScene.Free);
        Engine.RegisterScene("PlayScenesChallance", PlayScene.Challenge);
    }

    public static void Main()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // The download-counter stand-in answers the game's requests, which reach it through http_proxy.
        var server = new DownloadCounterServer();
        Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + server.Port);
        RegisterScenes();
        Engine.LoadScene("Garage");
        Engine.Frame();
        string line;
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
        {
            if (line.Trim().Length == 0 || line.StartsWith("#")) continue;
            Console.WriteLine("> " + line);
            try { Run(line.Trim()); }
            catch (Exception e) { Console.WriteLine("Cannot run '" + line.Trim() + "': " + e.Message); }
        }
    }

    public static void Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string rest = words.Length > 1 ? line.Substring(line.IndexOf(' ') + 1) : null;
        switch (words[0])
        {
            case "wait":
                Engine.Step(float.Parse(words[1], CultureInfo.InvariantCulture));
                break;
            case "move":
                Move(words);
                break;
            case "speed":
                if (GameManager.instance == null) Console.WriteLine("No player car in this scene");
                else GameManager.instance.PlayerCar.GetComponent<Drivetrain>().speed = float.Parse(words[1], CultureInfo.InvariantCulture);
                break;
            case "touch":
                Touch(words[1], words.Length > 2 ? float.Parse(words[2], CultureInfo.InvariantCulture) : 0f);
                break;
            case "type":
                Type(words[1], rest.Substring(words[1].Length).Trim());
                break;
            case "texts":
                foreach (Text t in UnityEngine.Object.FindObjectsOfType<Text>()) Console.WriteLine(t.name + ": " + t.text);
                foreach (InputField t in UnityEngine.Object.FindObjectsOfType<InputField>()) Console.WriteLine(t.name + ": " + t.text);
                foreach (TextMeshPro t in UnityEngine.Object.FindObjectsOfType<TextMeshPro>()) Console.WriteLine(t.name + ": " + t.text);
                foreach (string label in Engine.GuiLabels) Console.WriteLine("GUI: " + label);
                break;
            case "show":
                Show(words[1]);
                break;
            default:
                Call(words[0], rest);
                break;
        }
    }

    static GameObject Find(string name)
    {
        GameObject go = UnityEngine.Object.FindObjectsOfType<GameObject>().FirstOrDefault(g => g.name == name);
        if (go == null) Console.WriteLine("No active object named " + name);
        return go;
    }

    /// <summary>move &lt;object&gt; &lt;x&gt; &lt;y&gt; &lt;z&gt;, or move &lt;object&gt; &lt;other object&gt; to drive up to it.</summary>
    static void Move(string[] words)
    {
        GameObject go = Find(words[1]);
        if (go == null) return;
        if (words.Length == 3)
        {
            GameObject target = Find(words[2]);
            if (target != null) go.transform.position = target.transform.position;
        }
        else
        {
            float[] v = words.Skip(2).Select(w => float.Parse(w, CultureInfo.InvariantCulture)).ToArray();
            go.transform.position = new Vector3(v[0], v[1], v[2]);
        }
    }

    /// <summary>Presses a control or the camera drag area, holds it for the given seconds (one frame at least) and releases it.</summary>
    static void Touch(string name, float seconds)
    {
        GameObject go = Find(name);
        if (go == null) return;
        var data = new PointerEventData { pointerId = 0 };
        foreach (IPointerDownHandler h in go.GetComponents<IPointerDownHandler>()) h.OnPointerDown(data);
        Input.touches = new[] { new UnityEngine.Touch { fingerId = 0, deltaPosition = new Vector2(8, 0) } };
        Engine.Step(Math.Max(seconds, Engine.FrameTime));
        Input.touches = new UnityEngine.Touch[0];
        foreach (IPointerUpHandler h in go.GetComponents<IPointerUpHandler>()) h.OnPointerUp(data);
        Button button = go.GetComponent<Button>();
        if (button != null && button.interactable) button.onClick.Invoke();
    }

    /// <summary>
    /// Prints an object, active or not, as an inspector would: its active flags, position and
    /// rotation, and for each component its public numbers, flags, texts, colours, vectors and the
    /// names of the assets set on it.
    /// </summary>
    static void Show(string name)
    {
        GameObject go = Engine.Objects.Where(g => g.name == name).OrderByDescending(g => g.activeInHierarchy).FirstOrDefault();
        if (go == null)
        {
            Console.WriteLine("No object named " + name);
            return;
        }
        Console.WriteLine(name + ": activeSelf " + go.activeSelf + ", activeInHierarchy " + go.activeInHierarchy
            + ", position " + go.transform.position + ", rotation " + go.transform.eulerAngles);
        foreach (Component c in go.GetComponents<Component>().Where(c => !(c is Transform)))
        {
            var values = new List<string>();
            for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (MemberInfo m in t.GetMembers(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    object value = m is FieldInfo f ? f.GetValue(c)
                        : m is PropertyInfo p && p.CanRead && p.GetIndexParameters().Length == 0 ? p.GetValue(c) : null;
                    if (value is UnityEngine.Object asset && !(asset is GameObject) && !(asset is Component)) value = asset.name;
                    if (value is string || value is bool || value is Enum || value is Color || value is Vector2 || value is Vector3 || (value != null && value.GetType().IsPrimitive))
                        values.Add(m.Name + " = " + value);
                }
            Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ", values));
        }
    }

    /// <summary>Types into an input field and ends the edit, which runs the field's listeners.</summary>
    static void Type(string name, string text)
    {
        InputField field = Find(name)?.GetComponent<InputField>();
        if (field == null) return;
        field.text = text;
        field.onEndEdit.Invoke(text);
    }

    /// <summary>&lt;Component&gt;.&lt;Method&gt; [argument] calls a public method of the active component of that type.</summary>
    static void Call(string target, string argument)
    {
        string[] parts = target.Split('.');
        Type type = parts.Length == 2 ? typeof(GameManager).Assembly.GetType(parts[0]) : null;
        if (type == null || !typeof(Component).IsAssignableFrom(type))
        {
            Console.WriteLine("Unknown command or component: " + target);
            return;
        }
        Component component = UnityEngine.Object.FindObjectsOfType<Component>().FirstOrDefault(c => type.IsInstanceOfType(c) && (!(c is Behaviour b) || b.enabled));
        if (component == null)
        {
            Console.WriteLine("No active " + parts[0]);
            return;
        }
        int count = argument == null ? 0 : 1;
        MethodInfo method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public).FirstOrDefault(m => m.Name == parts[1]
            && m.GetParameters().Count(p => !p.IsOptional) <= count && count <= m.GetParameters().Length);
        if (method == null)
        {
            Console.WriteLine("Unknown method: " + target);
            return;
        }
        // An optional parameter left out takes its default value.
        object[] args = method.GetParameters().Select(p => argument == null ? System.Type.Missing
            : Convert.ChangeType(argument, p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
        try { method.Invoke(component, args); }
        catch (TargetInvocationException e) { Engine.LogException(e.InnerException); }
    }
}
