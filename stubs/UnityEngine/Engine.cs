// Stand-in for the Unity player loop: the frame loop, script messages, Invoke, coroutines,
// end-of-frame Destroy, Instantiate and scene loading. Engine is the stand-in's own API, which a
// host (example/ or tests/) drives: register scene builders, load a scene, run frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object waitingOn;
        internal double resumeAt;
        internal int lastFrame;
        internal bool done;
    }

    public static class Engine
    {
        /// <summary>Every frame lasts 1/60 s of unscaled time.</summary>
        public const float FrameTime = 1f / 60f;

        static readonly Dictionary<string, Action> sceneBuilders = new Dictionary<string, Action>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Component> componentsInOrder = new List<Component>();
        static readonly List<Object> destroyQueue = new List<Object>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
        internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
        static string pendingScene;
        static bool building;
        internal static double time, realtime;
        internal static int frameCount;

        /// <summary>Lines written through Debug, in order.</summary>
        public static readonly List<string> Log = new List<string>();
        /// <summary>Exceptions thrown by script messages; the loop logs them and goes on, as Unity does.</summary>
        public static readonly List<Exception> Exceptions = new List<Exception>();
        /// <summary>URLs passed to Application.OpenURL.</summary>
        public static readonly List<string> OpenedUrls = new List<string>();
        /// <summary>Strings drawn with GUI.Label during the last frame.</summary>
        public static readonly List<string> GuiLabels = new List<string>();
        public static bool QuitRequested { get; internal set; }
        /// <summary>The loaded scenes' objects, active or not, for a host that shows them.</summary>
        public static IEnumerable<GameObject> Objects => objects.Where(go => !go.destroyed && !go.isAsset);

        class InvokeEntry { public MonoBehaviour owner; public MethodInfo method; public double due; public float repeat; }

        public static void RegisterScene(string name, Action build) => sceneBuilders[name] = build;

        /// <summary>Loads a scene at once, as the player does at start.</summary>
        public static void LoadScene(string name) => DoLoad(name);

        /// <summary>Runs frames for the given seconds of unscaled frame time.</summary>
        public static void Step(float seconds)
        {
            int frames = Math.Max(1, (int)Math.Round(seconds / FrameTime));
            for (int i = 0; i < frames && !QuitRequested; i++) Frame();
        }

        /// <summary>Marks a template object (a prefab): it gets no messages and is not part of the scene.</summary>
        public static T Asset<T>(T template) where T : Object
        {
            GameObject go = template as GameObject ?? (template as Component)?.gameObject;
            foreach (Transform t in go.GetComponentsInChildren<Transform>()) t.gameObject.isAsset = true;
            return template;
        }

        /// <summary>Destroys every object and clears the loop's and the services' state.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.ToList()) DestroyTree(go);
            objects.Clear(); componentsInOrder.Clear(); destroyQueue.Clear(); coroutines.Clear();
            invokes.Clear(); loads.Clear(); Log.Clear(); Exceptions.Clear(); OpenedUrls.Clear(); GuiLabels.Clear();
            pendingScene = null; QuitRequested = false; time = realtime = 0; frameCount = 0;
            Time.timeScale = 1f;
            SceneManager.Reset();
            PlayerPrefs.Reload();
            Input.touches = new Touch[0];
            Input.acceleration = Vector3.zero;
            AudioListener.volume = 1f;
            Application.internetReachability = Application.Reachability();
            QualitySettings.SetQualityLevel(0);
            Physics.Reset();
            Advertisements.Advertisement.Reset();
            Purchasing.UnityPurchasing.Reset();
            GooglePlayGames.PlayGamesPlatform.Reset();
        }

        /// <summary>
        /// Unlike Unity's player loop, every frame here has the same length and no FixedUpdate
        /// message is sent: Physics.Step runs once per frame, just before Update.
        /// </summary>
        public static void Frame()
        {
            frameCount++;
            realtime += FrameTime;
            time += FrameTime * Time.timeScale;
            GuiLabels.Clear();

            foreach (MonoBehaviour b in Behaviours())
                if (!b.started && b.awoken && b.isActiveAndEnabled && !b.destroyed)
                {
                    b.started = true;
                    if (Send(b, "Start") is IEnumerator routine) b.StartCoroutine(routine);
                }
            Physics.Step();
            List<MonoBehaviour> scripts = Behaviours();
            Run(scripts, "Update");
            RunInvokes();
            RunCoroutines();
            Run(scripts, "LateUpdate");
            foreach (Camera cam in FindObjects<Camera>().Where(c => c.isActiveAndEnabled).ToList())
            {
                MonoBehaviour[] onCamera = cam.GetComponents<MonoBehaviour>();
                foreach (MonoBehaviour b in onCamera) Send(b, "OnPreRender");
                foreach (MonoBehaviour b in onCamera) Send(b, "OnPostRender");
            }
            // OnGUI is sent once per frame here, whereas Unity sends it several times a frame,
            // once for each GUI event such as layout and repaint.
            Run(scripts, "OnGUI");
            EndOfFrame();
        }

        static void Run(List<MonoBehaviour> scripts, string message)
        {
            foreach (MonoBehaviour b in scripts)
                if (b.started && b.isActiveAndEnabled && !b.destroyed) Send(b, message);
        }

        static List<MonoBehaviour> Behaviours() =>
            componentsInOrder.OfType<MonoBehaviour>().Where(b => !b.gameObject.isAsset)
                .OrderBy(b => Order(b.GetType())).ToList();

        static readonly Dictionary<Type, int> orders = new Dictionary<Type, int>();
        static int Order(Type t)
        {
            if (!orders.TryGetValue(t, out int order))
                orders[t] = order = t.GetCustomAttribute<DefaultExecutionOrder>()?.order ?? 0;
            return order;
        }

        static readonly Dictionary<(Type, string), MethodInfo> methodCache = new Dictionary<(Type, string), MethodInfo>();
        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (methodCache.TryGetValue((type, name), out MethodInfo m)) return m;
            for (Type t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(mi => mi.Name == name && mi.GetParameters().Length <= 1);
            return methodCache[(type, name)] = m;
        }

        /// <summary>Calls a message method by name if the script has it; exceptions are logged.</summary>
        internal static object Send(Component target, string message, object arg = null)
        {
            MethodInfo m = FindMethod(target.GetType(), message);
            if (m == null) return null;
            return Call(target, m, m.GetParameters().Length == 1 ? new[] { arg } : null);
        }

        static object Call(object target, MethodInfo m, object[] args)
        {
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { LogException(e.InnerException); }
            return null;
        }

        public static void LogException(Exception e)
        {
            Exceptions.Add(e);
            Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        }

        // ---- objects and activation

        internal static void Register(GameObject go) => objects.Add(go);

        internal static void ComponentAdded(Component c)
        {
            componentsInOrder.Add(c);
            if (!building && !c.gameObject.isAsset && c.gameObject.activeInHierarchy) Wake(c);
        }

        static void Wake(Component c)
        {
            c.awoken = true;
            if (!(c is MonoBehaviour b)) return;
            Send(b, "Awake");
            if (b.enabled && b.gameObject.activeInHierarchy && !b.destroyed) Send(b, "OnEnable");
        }

        internal static void ActivationChanged(GameObject go, bool wasActive)
        {
            if (building || go.isAsset || wasActive == go.activeInHierarchy) return;
            if (go.activeInHierarchy) WakeTree(go); else SleepTree(go);
        }

        static void WakeTree(GameObject go)
        {
            foreach (Component c in go.components.ToList())
            {
                if (!c.awoken) Wake(c);
                else if (c is Behaviour b && b.enabled) Send(b, "OnEnable");
            }
            foreach (Transform child in go.transform.children.ToList())
                if (child.gameObject.activeSelf) WakeTree(child.gameObject);
        }

        static void SleepTree(GameObject go)
        {
            foreach (Component c in go.components.ToList())
                if (c.awoken && c is Behaviour b && b.enabled) Send(b, "OnDisable");
            coroutines.RemoveAll(co => co.owner.gameObject == go);
            foreach (Transform child in go.transform.children.ToList())
                if (child.gameObject.activeSelf) SleepTree(child.gameObject);
        }

        internal static IEnumerable<T> FindObjects<T>() where T : Object
        {
            foreach (GameObject go in objects.ToList())
            {
                if (go.destroyed || go.isAsset || !go.activeInHierarchy) continue;
                if (go is T g) yield return g;
                foreach (Component c in go.components.ToList())
                    if (c is T t && !c.destroyed) yield return t;
            }
        }

        // ---- destroy

        internal static void QueueDestroy(Object obj)
        {
            if (!ReferenceEquals(obj, null)) destroyQueue.Add(obj);
        }

        internal static void DestroyNow(Object obj)
        {
            // Destroying a Transform does nothing here and reports nothing; Unity also refuses it
            // but logs an error.
            if (obj is GameObject go) DestroyTree(go);
            else if (obj is Component c && !(c is Transform)) RemoveComponent(c);
            else if (obj != null) obj.destroyed = true;
        }

        static void DestroyTree(GameObject go)
        {
            if (go.destroyed) return;
            foreach (Transform child in go.transform.children.ToList()) DestroyTree(child.gameObject);
            foreach (Component c in go.components.ToList()) RemoveComponent(c);
            go.transform._parent?.children.Remove(go.transform);
            go.destroyed = true;
            objects.Remove(go);
        }

        static void RemoveComponent(Component c)
        {
            if (c.awoken && c is MonoBehaviour b) Send(b, "OnDestroy");
            c.destroyed = true;
            componentsInOrder.Remove(c);
            if (!(c is Transform)) c.gameObject.components.Remove(c);
            coroutines.RemoveAll(co => co.owner == c);
            invokes.RemoveAll(i => i.owner == c);
        }

        static void EndOfFrame()
        {
            foreach (Object obj in destroyQueue.ToList()) DestroyNow(obj);
            destroyQueue.Clear();
            foreach (AsyncOperation op in loads.ToList())
            {
                // Progress moves by a fixed 0.45 a frame rather than with real loading. It goes
                // from 0 to 0.45, then to 0.9, and at the third end of frame the scene is built if
                // activation is allowed.
                if (op.progress < 0.9f) op.progress = Math.Min(0.9f, op.progress + 0.45f);
                else if (op.allowSceneActivation)
                {
                    loads.Remove(op);
                    DoLoad(op.sceneName);
                    op.progress = 1f;
                    op.isDone = true;
                }
            }
            if (pendingScene != null)
            {
                string name = pendingScene;
                pendingScene = null;
                DoLoad(name);
            }
        }

        // ---- scenes

        internal static void RequestLoad(string name) => pendingScene = name;

        static void DoLoad(string name)
        {
            if (!sceneBuilders.TryGetValue(name, out Action build))
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been registered.");
                return;
            }
            foreach (GameObject go in objects.ToList())
                if (!go.destroyed && !go.transform.root.gameObject.keepOnLoad) DestroyTree(go);
            destroyQueue.Clear();
            SceneManager.SetActive(name);
            int first = componentsInOrder.Count;
            building = true;
            try { build(); }
            finally { building = false; }
            foreach (Component c in componentsInOrder.Skip(first).OrderBy(c => Order(c.GetType())).ToList())
                if (!c.awoken && !c.destroyed && !c.gameObject.isAsset && c.gameObject.activeInHierarchy) Wake(c);
            SceneManager.RaiseLoaded();
        }

        // ---- Invoke

        internal static void AddInvoke(MonoBehaviour owner, string methodName, float delay, float repeat)
        {
            MethodInfo m = FindMethod(owner.GetType(), methodName);
            if (m == null)
            {
                Debug.LogError("Trying to Invoke method: " + owner.GetType().Name + "." + methodName + " couldn't be called.");
                return;
            }
            invokes.Add(new InvokeEntry { owner = owner, method = m, due = time + delay, repeat = repeat });
        }

        static void RunInvokes()
        {
            foreach (InvokeEntry i in invokes.ToList())
            {
                if (i.owner.destroyed) { invokes.Remove(i); continue; }
                if (time < i.due) continue;
                if (i.repeat > 0) i.due += i.repeat; else invokes.Remove(i);
                Call(i.owner, i.method, null);
            }
        }

        // ---- coroutines

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine { owner = owner, routine = routine };
            co.stack.Push(routine);
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        internal static void StopCoroutine(MonoBehaviour owner, IEnumerator routine) =>
            coroutines.RemoveAll(co => co.owner == owner && co.routine == routine);

        static void Advance(Coroutine co)
        {
            co.lastFrame = frameCount;
            while (true)
            {
                IEnumerator top = co.stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e) { LogException(e); Finish(co); return; }
                if (!moved)
                {
                    co.stack.Pop();
                    if (co.stack.Count == 0) { Finish(co); return; }
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator inner) { co.stack.Push(inner); continue; }
                co.waitingOn = y;
                if (y is WaitForSeconds w) co.resumeAt = time + w.seconds;
                return;
            }
        }

        static void Finish(Coroutine co)
        {
            co.done = true;
            coroutines.Remove(co);
        }

        static void RunCoroutines()
        {
            foreach (Coroutine co in coroutines.ToList())
            {
                if (co.done || !coroutines.Contains(co) || co.lastFrame == frameCount) continue;
                bool ready;
                switch (co.waitingOn)
                {
                    case WaitForSeconds _: ready = time >= co.resumeAt; break;
                    case AsyncOperation op: ready = op.isDone; break;
                    case WWW www: www.Wait(); ready = true; break;
                    case Coroutine other: ready = other.done; break;
                    default: ready = true; break;
                }
                if (ready) Advance(co);
            }
        }

        // ---- Instantiate

        internal static T Instantiate<T>(T original) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(source, null, map);
            copy.name = source.name + "(Clone)";
            RemapAndWake(map);
            return (T)map[original];
        }

        internal static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T copy = Instantiate(original);
            Transform t = (copy as GameObject ?? (copy as Component).gameObject).transform;
            t.position = position;
            t.rotation = rotation;
            return copy;
        }

        static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            bool wasBuilding = building;
            building = true;
            var go = new GameObject(source.name) { tag = source.tag, layer = source.layer };
            if (!source.activeSelf) go.SetActive(false);
            map[source] = go;
            if (source.transform is RectTransform rt) go.AddComponent<RectTransform>().sizeDelta = rt.sizeDelta;
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localRotation = source.transform.localRotation;
            go.transform.localScale = source.transform.localScale;
            map[source.transform] = go.transform;
            if (parent != null) { go.transform._parent = parent; parent.children.Add(go.transform); }
            foreach (Component c in source.components.Where(c => !(c is Transform)))
            {
                Component nc = go.AddComponent(c.GetType());
                CopyFields(c, nc);
                map[c] = nc;
            }
            building = wasBuilding;
            foreach (Transform child in source.transform.children) CopyTree(child.gameObject, go.transform, map);
            return go;
        }

        static IEnumerable<FieldInfo> CopiedFields(Type type)
        {
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    yield return f;
        }

        static void CopyFields(Component from, Component to)
        {
            // Every instance field is copied here, private and non-serialized ones too, and lists,
            // arrays and other references are shared with the original; only dictionaries get a
            // new copy. Unity's Instantiate copies serialized fields only and gives the clone its
            // own lists and arrays.
            foreach (FieldInfo f in CopiedFields(from.GetType()))
            {
                object v = f.GetValue(from);
                if (v != null && f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(Dictionary<,>))
                    v = Activator.CreateInstance(f.FieldType, v);
                f.SetValue(to, v);
            }
            if (from is Behaviour fb) ((Behaviour)to).enabled = fb.enabled;
        }

        static void RemapAndWake(Dictionary<Object, Object> map)
        {
            foreach (Component c in map.Values.OfType<Component>())
                foreach (FieldInfo f in CopiedFields(c.GetType()))
                    if (f.GetValue(c) is Object o && map.TryGetValue(o, out Object mapped)) f.SetValue(c, mapped);
            if (building) return;
            foreach (Component c in map.Values.OfType<Component>().ToList())
                if (!c.awoken && c.gameObject.activeInHierarchy) Wake(c);
        }
    }
}
