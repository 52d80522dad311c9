// Stand-in for Unity's built-in components: audio (a sound that starts prints one line), animator,
// camera, renderers and assets (blank placeholders that keep what is set on them) and box physics
// without forces.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length { get; set; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public bool playOnAwake = true;
        public bool isPlaying { get; private set; }
        public void Play()
        {
            isPlaying = true;
            Sound(clip);
        }
        public void Stop() => isPlaying = false;
        public void PlayOneShot(AudioClip clip) => Sound(clip);
        // What the speakers would play, named by its clip or else by its source's object.
        void Sound(AudioClip played) => Console.WriteLine("Sound: " + (played != null ? played.name : gameObject.name) + " at " + Time.time.ToString("0.00") + " s");
    }

    public class Animator : Behaviour
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool v) && v;
    }

    public class Camera : Behaviour
    {
        public float nearClipPlane = 0.3f;
    }

    public class Sprite : Object { }
    public class Mesh : Object { }

    public class Material : Object
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        public void SetColor(string name, Color value) => colors[name] = value;
        public Color GetColor(string name) => colors.TryGetValue(name, out Color c) ? c : Color.white;
    }

    public class Renderer : Component
    {
        Material _material;
        public bool enabled = true;
        /// <summary>
        /// Here this only checks that the renderer is enabled and its object is active; in Unity it
        /// is true only while some camera renders it.
        /// </summary>
        public bool isVisible => enabled && gameObject.activeInHierarchy;
        public Material material { get => _material ?? (_material = new Material()); set => _material = value; }
    }

    public class MeshRenderer : Renderer { }

    public class MeshFilter : Component
    {
        public Mesh mesh;
    }

    public class LineRenderer : Renderer
    {
        Vector3[] points = new Vector3[0];
        public int positionCount { get => points.Length; set => Array.Resize(ref points, value); }
        public void SetPosition(int index, Vector3 position) => points[index] = position;
    }

    public class Rigidbody : Component
    {
        /// <summary>
        /// Here the velocity is only stored and never moves the body; Unity's physics applies it,
        /// together with gravity, each step.
        /// </summary>
        public Vector3 velocity;
    }

    public struct LayerMask
    {
        public int value;
        public static implicit operator int(LayerMask mask) => mask.value;
        public static implicit operator LayerMask(int value) => new LayerMask { value = value };
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        internal Rigidbody attachedRigidbody => gameObject.GetComponentInParent<Rigidbody>();
        internal virtual bool Bounds(out Vector3 min, out Vector3 max) { min = max = Vector3.zero; return false; }
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;

        /// <summary>
        /// The box is axis-aligned around the transform position and scaled by lossyScale. It
        /// ignores rotation and has no center offset, unlike Unity's box collider, which is
        /// oriented and can be offset.
        /// </summary>
        internal override bool Bounds(out Vector3 min, out Vector3 max)
        {
            Vector3 c = transform.position;
            Vector3 s = Vector3.Scale(size, transform.lossyScale) * 0.5f;
            Vector3 half = new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z));
            min = c - half;
            max = c + half;
            return true;
        }
    }

    public class Collision
    {
        /// <summary>
        /// Only the other collider is kept, and only internally; Unity's Collision exposes it
        /// publicly, along with contacts and relative velocity.
        /// </summary>
        internal Collider collider;
    }

    public struct RaycastHit
    {
        public Vector3 point;
    }

    /// <summary>
    /// Boxes without forces: each frame overlapping trigger pairs get OnTriggerEnter/Stay/Exit and
    /// overlapping solid pairs OnCollisionEnter, when one of the two has a Rigidbody.
    /// </summary>
    public static class Physics
    {
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        internal static void Reset() => touching.Clear();

        static bool Overlap(Collider a, Collider b)
        {
            if (!a.Bounds(out Vector3 amin, out Vector3 amax) || !b.Bounds(out Vector3 bmin, out Vector3 bmax)) return false;
            return amin.x <= bmax.x && amax.x >= bmin.x && amin.y <= bmax.y && amax.y >= bmin.y && amin.z <= bmax.z && amax.z >= bmin.z;
        }

        static void Send(Collider to, string message, object arg)
        {
            foreach (MonoBehaviour b in to.gameObject.GetComponents<MonoBehaviour>())
                Engine.Send(b, message, arg);
        }

        internal static void Step()
        {
            List<Collider> all = Engine.FindObjects<Collider>().Where(c => c.enabled).ToList();
            List<Rigidbody> bodies = all.Select(c => c.attachedRigidbody).ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                {
                    Collider a = all[i], b = all[j];
                    Rigidbody ra = bodies[i], rb = bodies[j];
                    if ((ra == null && rb == null) || (ra != null && ra == rb) || !Overlap(a, b)) continue;
                    now.Add((a, b));
                    bool was = touching.Contains((a, b));
                    if (a.isTrigger || b.isTrigger)
                    {
                        string message = was ? "OnTriggerStay" : "OnTriggerEnter";
                        Send(a, message, b);
                        Send(b, message, a);
                    }
                    else if (!was)
                    {
                        // Solid pairs get only OnCollisionEnter here; Unity also sends
                        // OnCollisionStay while they touch and OnCollisionExit when they part.
                        Send(a, "OnCollisionEnter", new Collision { collider = b });
                        Send(b, "OnCollisionEnter", new Collision { collider = a });
                    }
                }
            foreach ((Collider a, Collider b) in touching)
                if (!now.Contains((a, b)) && a && b && a.gameObject.activeInHierarchy && b.gameObject.activeInHierarchy && (a.isTrigger || b.isTrigger))
                {
                    Send(a, "OnTriggerExit", b);
                    Send(b, "OnTriggerExit", a);
                }
            touching = now;
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default;
            float best = float.MaxValue;
            Vector3 d = direction.normalized;
            foreach (Collider c in Engine.FindObjects<Collider>())
            {
                if (!c.enabled || (layerMask & (1 << c.gameObject.layer)) == 0 || !c.Bounds(out Vector3 min, out Vector3 max)) continue;
                float tmin = 0f, tmax = maxDistance;
                bool inside = true, miss = false;
                for (int axis = 0; axis < 3 && !miss; axis++)
                {
                    float o = axis == 0 ? origin.x : axis == 1 ? origin.y : origin.z;
                    float v = axis == 0 ? d.x : axis == 1 ? d.y : d.z;
                    float lo = axis == 0 ? min.x : axis == 1 ? min.y : min.z;
                    float hi = axis == 0 ? max.x : axis == 1 ? max.y : max.z;
                    if (o < lo || o > hi) inside = false;
                    if (Math.Abs(v) < 1e-8f) { if (o < lo || o > hi) miss = true; continue; }
                    float t1 = (lo - o) / v, t2 = (hi - o) / v;
                    tmin = Math.Max(tmin, Math.Min(t1, t2));
                    tmax = Math.Min(tmax, Math.Max(t1, t2));
                    if (tmin > tmax) miss = true;
                }
                // As in Unity, a ray that starts inside a collider does not hit it.
                if (miss || inside || tmin >= best) continue;
                best = tmin;
                hitInfo = new RaycastHit { point = origin + d * tmin };
            }
            return best < float.MaxValue;
        }
    }
}
