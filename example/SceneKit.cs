using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Small helpers for building scenes in code, and the one helper that stands in for the scene
/// file's remaining references.
/// </summary>
public static class SceneKit
{
    static readonly List<GameObject> made = new List<GameObject>();

    public static GameObject Obj(string name, Transform parent = null, bool active = true)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent, false);
        if (!active) go.SetActive(false);
        made.Add(go);
        return go;
    }

    public static T Add<T>(string name, Transform parent = null, bool active = true) where T : Component =>
        Obj(name, parent, active).AddComponent<T>();

    public static GameObject WithButton(string name, Transform parent = null, bool active = true)
    {
        GameObject go = Obj(name, parent, active);
        go.AddComponent<Button>();
        return go;
    }

    public static GameObject[] Many(string name, int count, bool active = true) =>
        Enumerable.Range(0, count).Select(i => Obj(name + i, null, active)).ToArray();

    public static AudioClip Clip(string name, float length) => new AudioClip { name = name, length = length };

    /// <summary>Sets an inspector field, private ones too, as the scene file does.</summary>
    public static void Set(object script, string field, object value) =>
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(script, value);

    /// <summary>Gives GameObject fields fresh objects that start hidden, as closed panels do.</summary>
    public static void Hidden(object script, params string[] fields)
    {
        foreach (string field in fields) Set(script, field, Obj(field, null, false));
    }

    /// <summary>
    /// Fills every serialized reference that the builder left unassigned with a fresh object, as
    /// the scene file's references would be: UI components, GameObjects and blank art get a new
    /// object named after the field, lists and arrays start empty. Transforms, scripts and fields
    /// hidden in the inspector are left to the builder.
    /// </summary>
    public static void FillReferences()
    {
        foreach (GameObject go in made.ToList())
            foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour>())
                for (Type t = script.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if ((f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsDefined(typeof(HideInInspector))
                            && f.GetValue(script) == null && Fresh(f.FieldType, f.Name) is object value)
                            f.SetValue(script, value);
        made.Clear();
    }

    static object Fresh(Type type, string name)
    {
        if (type == typeof(GameObject)) return new GameObject(name);
        if (type == typeof(string)) return "";
        if (type == typeof(AudioClip)) return Clip(name, 1f);
        if (type == typeof(Sprite) || type == typeof(Mesh) || type == typeof(Material))
        {
            var asset = (UnityEngine.Object)Activator.CreateInstance(type);
            asset.name = name;
            return asset;
        }
        if (type.IsArray) return Array.CreateInstance(type.GetElementType(), 0);
        if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) return Activator.CreateInstance(type);
        bool engineComponent = typeof(Component).IsAssignableFrom(type) && type.Assembly == typeof(Component).Assembly;
        if (engineComponent && type != typeof(Transform)) return new GameObject(name).AddComponent(type);
        return null;
    }
}
