// Stand-in for the Unity engine: plain physics with axis-aligned boxes, triggers, contacts, rays and rigidbodies without gravity.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool isTrigger;
        public Rigidbody attachedRigidbody
        {
            get { for (Transform t = transform; t != null; t = t.parent) { Rigidbody r = t.GetComponent<Rigidbody>(); if (r != null) return r; } return null; }
        }
        internal virtual (Vector3 min, Vector3 max) Box() { return (transform.position, transform.position); }
    }

    /// <summary>An axis-aligned box: center and size, scaled by its transform; rotation is not applied.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public Vector3 size = Vector3.one;
        internal override (Vector3 min, Vector3 max) Box()
        {
            Vector3 c = transform.TransformPoint(center), s = Vector3.Scale(size, transform.lossyScale) * 0.5f;
            s = new Vector3(System.Math.Abs(s.x), System.Math.Abs(s.y), System.Math.Abs(s.z));
            return (c - s, c + s);
        }
    }

    /// <summary>
    /// Only two of Unity's modes exist here. Acceleration and VelocityChange are absent.
    /// </summary>
    public enum ForceMode { Force = 0, Impulse = 1 }

    [System.Flags]
    public enum RigidbodyConstraints
    {
        None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
        FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64
    }

    /// <summary>Moves by its velocity each frame unless kinematic; its mass is 1; there is no gravity; frozen axes stay.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;
        public RigidbodyConstraints constraints;

        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            // Force is scaled by the frame's Time.deltaTime here. Unity applies it over the fixed
            // physics step and divides it by the body's mass.
            velocity = velocity + (mode == ForceMode.Force ? force * Time.deltaTime : force);
        }

        internal void Move()
        {
            if (isKinematic) return;
            if ((constraints & RigidbodyConstraints.FreezePositionX) != 0) velocity.x = 0;
            if ((constraints & RigidbodyConstraints.FreezePositionY) != 0) velocity.y = 0;
            if ((constraints & RigidbodyConstraints.FreezePositionZ) != 0) velocity.z = 0;
            transform.position = transform.position + velocity * Time.deltaTime;
        }
    }

    public class Collision
    {
        public Collider collider;
        public GameObject gameObject { get { return collider.gameObject; } }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
        public float distance;
    }

    public static class Physics
    {
        internal static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        static List<Collider> Colliders()
        {
            return Engine.objects.Where(g => !g.dead && g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>().Where(c => !c.dead)).ToList();
        }

        static bool Overlap(Collider a, Collider b)
        {
            var (amin, amax) = a.Box();
            var (bmin, bmax) = b.Box();
            return amin.x < bmax.x && bmin.x < amax.x && amin.y < bmax.y && bmin.y < amax.y && amin.z < bmax.z && bmin.z < amax.z;
        }

        static void Tell(Collider to, string message, object arg)
        {
            if (to.dead || !to.gameObject.activeInHierarchy) return;
            // Disabled behaviours are skipped here. Unity also sends trigger and collision
            // messages to disabled MonoBehaviours.
            foreach (MonoBehaviour b in to.gameObject.components.OfType<MonoBehaviour>().ToList())
                if (!b.dead && b.enabled) Engine.Send(b, message, arg);
        }

        /// <summary>
        /// Moves the rigidbodies, then sends OnTriggerEnter, OnTriggerStay and OnTriggerExit for overlapping pairs where
        /// either is a trigger (a pair ends when one side leaves or is destroyed; as in Unity, only a pair whose sides both
        /// stay alive and active sends OnTriggerExit), and OnCollisionEnter for other new overlaps where one has a Rigidbody, to both objects.
        /// Colliders of the same Rigidbody never touch.
        /// </summary>
        internal static void Step()
        {
            foreach (Rigidbody r in Engine.objects.Where(g => !g.dead && g.activeInHierarchy).SelectMany(g => g.components.OfType<Rigidbody>()).ToList()) r.Move();
            List<Collider> all = Colliders();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                {
                    Collider a = all[i], b = all[j];
                    Rigidbody ra = a.attachedRigidbody, rb = b.attachedRigidbody;
                    if (a.gameObject == b.gameObject || (ra != null && ra == rb) || !Overlap(a, b)) continue;
                    bool trigger = a.isTrigger || b.isTrigger;
                    // Here a trigger pair gets messages even when neither side has a Rigidbody.
                    // Unity needs a Rigidbody on at least one side for trigger messages as well.
                    if (!trigger && ra == null && rb == null) continue;
                    now.Add((a, b));
                    bool was = touching.Contains((a, b));
                    // Unlike Unity, overlapping solid colliders are never pushed apart here, and
                    // OnCollisionStay and OnCollisionExit are never sent.
                    if (trigger) { string m = was ? "OnTriggerStay" : "OnTriggerEnter"; Tell(a, m, b); Tell(b, m, a); }
                    else if (!was) { Tell(a, "OnCollisionEnter", new Collision { collider = b }); Tell(b, "OnCollisionEnter", new Collision { collider = a }); }
                }
            var live = new HashSet<Collider>(all);
            foreach (var (a, b) in touching.Where(p => !now.Contains(p)).ToList())
                if ((a.isTrigger || b.isTrigger) && live.Contains(a) && live.Contains(b)) { Tell(a, "OnTriggerExit", b); Tell(b, "OnTriggerExit", a); }
            touching.Clear();
            touching.UnionWith(now);
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) { return Raycast(origin, direction, out hitInfo, float.PositiveInfinity); }

        /// <summary>The nearest box the ray enters within maxDistance; a box holding the origin is not hit.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit { distance = float.PositiveInfinity };
            Vector3 d = direction.normalized;
            foreach (Collider c in Colliders())
            {
                var (min, max) = c.Box();
                float enter = 0, exit = float.PositiveInfinity;
                bool inside = true, miss = false;
                for (int k = 0; k < 3 && !miss; k++)
                {
                    float o = k == 0 ? origin.x : k == 1 ? origin.y : origin.z, v = k == 0 ? d.x : k == 1 ? d.y : d.z;
                    float lo = k == 0 ? min.x : k == 1 ? min.y : min.z, hi = k == 0 ? max.x : k == 1 ? max.y : max.z;
                    inside &= o > lo && o < hi;
                    if (System.Math.Abs(v) < 1e-7f) { miss = o < lo || o > hi; continue; }
                    float t1 = (lo - o) / v, t2 = (hi - o) / v;
                    enter = System.Math.Max(enter, System.Math.Min(t1, t2));
                    exit = System.Math.Min(exit, System.Math.Max(t1, t2));
                    miss = enter > exit;
                }
                if (!miss && !inside && enter <= maxDistance && enter < hitInfo.distance)
                    hitInfo = new RaycastHit { collider = c, point = origin + d * enter, distance = enter };
            }
            return hitInfo.collider != null;
        }
    }
}
