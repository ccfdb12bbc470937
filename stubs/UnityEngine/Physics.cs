// Stand-in for Unity's engine: plain physics on axis-aligned bounds (colliders, rigidbodies, contacts, raycasts).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Bounds
    {
        public Vector3 center, size;
        public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
        public Vector3 extents { get { return size * 0.5f; } set { size = value * 2f; } }
        public Vector3 min => center - extents;
        public Vector3 max => center + extents;
        public void SetMinMax(Vector3 min, Vector3 max) { center = (min + max) * 0.5f; size = max - min; }
        public bool Intersects(Bounds b) => min.x <= b.max.x && max.x >= b.min.x && min.y <= b.max.y && max.y >= b.min.y && min.z <= b.max.z && max.z >= b.min.z;
        public bool Contains(Vector3 p) => p.x >= min.x && p.x <= max.x && p.y >= min.y && p.y <= max.y && p.z >= min.z && p.z <= max.z;
        public Vector3 ClosestPoint(Vector3 p) => Vector3.Max(min, Vector3.Min(max, p));
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        public Rigidbody attachedRigidbody
        {
            get { for (Transform t = transform; t != null; t = t.parentT) { Rigidbody r = t.go.GetComponent<Rigidbody>(); if (r != null) return r; } return null; }
        }
        public Bounds bounds => WorldBounds();
        internal virtual Bounds WorldBounds() => new Bounds(transform.position, Vector3.zero);
        internal Bounds Box(Vector3 center, Vector3 size)
        {
            Vector3 lo = Vector3.one * float.MaxValue, hi = -lo;
            for (int i = 0; i < 8; i++)
            {
                Vector3 p = transform.TransformPoint(center + Vector3.Scale(size * 0.5f, new Vector3((i & 1) == 0 ? -1 : 1, (i & 2) == 0 ? -1 : 1, (i & 4) == 0 ? -1 : 1)));
                lo = Vector3.Min(lo, p); hi = Vector3.Max(hi, p);
            }
            var b = new Bounds();
            b.SetMinMax(lo, hi);
            return b;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        internal override Bounds WorldBounds() => Box(center, size);
    }

    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        internal override Bounds WorldBounds()
        {
            Vector3 s = transform.lossyScale;
            float r = radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Abs(s.y), Mathf.Abs(s.z));
            return new Bounds(transform.TransformPoint(center), Vector3.one * (2f * r));
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public bool isKinematic { get; set; }
        public bool useGravity { get; set; } = true;
        public float mass { get; set; } = 1f;
        public bool freezeRotation { get; set; }
    }

    public class Collision
    {
        public Collision(Collider other) { collider = other; }
        public Collider collider { get; }
        public GameObject gameObject => collider.gameObject;
        public Transform transform => collider.transform;
        public Rigidbody rigidbody => collider.attachedRigidbody;
    }

    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Collider collider { get; set; }
        public Transform transform => collider != null ? collider.transform : null;
        public Rigidbody rigidbody => collider != null ? collider.attachedRigidbody : null;
    }

    public struct LayerMask
    {
        /// <summary>
        /// Only these built-in names are known, so NameToLayer gives -1 for any layer name a
        /// project adds in Unity.
        /// </summary>
        static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
        public int value { get; set; }
        public static implicit operator int(LayerMask m) => m.value;
        public static implicit operator LayerMask(int v) => new LayerMask { value = v };
        public static int NameToLayer(string name) => Array.IndexOf(names, name) is int i && i >= 0 && name != "" ? i : -1;
        public static string LayerToName(int layer) => layer >= 0 && layer < names.Length ? names[layer] : "";
        public static int GetMask(params string[] layerNames) { int m = 0; foreach (string n in layerNames) { int l = NameToLayer(n); if (l >= 0) m |= 1 << l; } return m; }
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = -5, AllLayers = -1, IgnoreRaycastLayer = 4;

        static IEnumerable<Collider> Active(int mask) =>
            Engine.colliders.Where(c => !c.dead && c.enabled && c.go.activeInHierarchy && (mask & (1 << c.go.layer)) != 0);

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
        {
            hitInfo = default;
            Vector3 d = direction.normalized;
            bool any = false;
            foreach (Collider c in Active(layerMask))
            {
                // Rays and OverlapSphere test the world-space box around each collider. A sphere
                // or a rotated box is therefore hit at its bounding box's corners, whereas Unity
                // tests the collider's true shape.
                Bounds b = c.WorldBounds();
                float tmin = 0, tmax = maxDistance;
                int axis = -1;
                bool ok = true;
                for (int i = 0; i < 3 && ok; i++)
                {
                    if (Math.Abs(d[i]) < 1e-9f) { ok = origin[i] >= b.min[i] && origin[i] <= b.max[i]; continue; }
                    float t1 = (b.min[i] - origin[i]) / d[i], t2 = (b.max[i] - origin[i]) / d[i];
                    if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
                    if (t1 > tmin) { tmin = t1; axis = i; }
                    tmax = Math.Min(tmax, t2);
                    ok = tmin <= tmax;
                }
                // A ray that starts inside a box keeps tmin at 0 and axis at -1, so it hits that
                // collider at distance 0 with a zero normal. Unity's Raycast does not detect
                // colliders that contain the ray's origin.
                if (!ok || (any && tmin >= hitInfo.distance)) continue;
                Vector3 n = Vector3.zero;
                if (axis >= 0) n[axis] = -Math.Sign(d[axis]);
                hitInfo = new RaycastHit { point = origin + d * tmin, normal = n, distance = tmin, collider = c };
                any = true;
            }
            return any;
        }
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers) => Raycast(origin, direction, out _, maxDistance, layerMask);
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers) => Raycast(ray.origin, ray.direction, out hitInfo, maxDistance, layerMask);
        public static bool Raycast(Ray ray, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers) => Raycast(ray.origin, ray.direction, out _, maxDistance, layerMask);

        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = AllLayers) =>
            Active(layerMask).Where(c => (c.WorldBounds().ClosestPoint(position) - position).sqrMagnitude <= radius * radius).ToArray();
    }

    public static partial class Engine
    {
        internal static List<Collider> colliders = new List<Collider>();
        internal static List<Rigidbody> bodies = new List<Rigidbody>();
        internal static Dictionary<(Collider, Collider), bool> contacts = new Dictionary<(Collider, Collider), bool>();

        // One fixed step: rigidbodies move by their velocity, then overlapping pairs get trigger or collision messages.
        static void PhysicsStep()
        {
            bodies.RemoveAll(b => b.dead);
            colliders.RemoveAll(c => c.dead);
            foreach (Rigidbody b in bodies.ToArray())
                if (!b.dead && !b.isKinematic && b.go.activeInHierarchy) b.transform.position += b.velocity * Time.fixedDeltaTime;
            Collider[] act = colliders.Where(c => c.enabled && c.go.activeInHierarchy).OrderBy(c => c.seq).ToArray();
            Bounds[] bs = act.Select(c => c.WorldBounds()).ToArray();
            var now = new Dictionary<(Collider, Collider), bool>();
            for (int i = 0; i < act.Length; i++)
                for (int j = i + 1; j < act.Length; j++)
                {
                    Collider a = act[i], b = act[j];
                    if (a.go == b.go || !bs[i].Intersects(bs[j])) continue;
                    Rigidbody ra = a.attachedRigidbody, rb = b.attachedRigidbody;
                    bool trig = a.isTrigger || b.isTrigger;
                    // A trigger pair gets messages here even when neither collider has a
                    // rigidbody. Unity sends trigger messages only when at least one of the two
                    // has a rigidbody.
                    if ((!trig && ra == null && rb == null) || (ra != null && ra == rb)) continue;
                    now[(a, b)] = trig;
                }
            var old = contacts;
            contacts = now;
            foreach (var kv in now) Contact(kv.Key.Item1, kv.Key.Item2, kv.Value, old.ContainsKey(kv.Key) ? "Stay" : "Enter");
            foreach (var kv in old)
            {
                Collider a = kv.Key.Item1, b = kv.Key.Item2;
                if (!now.ContainsKey(kv.Key) && !a.dead && !b.dead && a.enabled && b.enabled && a.go.activeInHierarchy && b.go.activeInHierarchy)
                    Contact(a, b, kv.Value, "Exit");
            }
        }

        static void Contact(Collider a, Collider b, bool trigger, string phase)
        {
            if (a.dead || b.dead) return;
            string msg = (trigger ? "OnTrigger" : "OnCollision") + phase;
            Deliver(a, msg, trigger ? b : (object)new Collision(b));
            Deliver(b, msg, trigger ? a : (object)new Collision(a));
        }

        static void Deliver(Collider self, string msg, object arg)
        {
            if (self.dead) return;
            foreach (Component c in self.go.comps.ToArray()) if (!c.dead) Send(c, msg, arg);
            Rigidbody r = self.attachedRigidbody;
            if (r != null && r.go != self.go)
                foreach (Component c in r.go.comps.ToArray()) if (!c.dead) Send(c, msg, arg);
        }
    }
}
