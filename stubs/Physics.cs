// Stand-in for the Unity engine (not Unity itself): box colliders, rigidbodies without gravity or
// bounce, contact messages, ray casts, and the camera that casts from the screen.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>An axis-aligned box: the unit cube scaled by the object's scale around its position.</summary>
    public class Collider : Component
    {
        public bool isTrigger;

        internal Vector3 min => transform.position - Extent;
        internal Vector3 max => transform.position + Extent;

        Vector3 Extent
        {
            get
            {
                Vector3 s = Vector3.one;
                for (Transform t = transform; t != null; t = t.parent) s = Vector3.Scale(s, t.localScale);
                return new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)) / 2;
            }
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;

        public void AddForce(Vector3 force, ForceMode mode) => velocity += force;
    }

    /// <summary>VelocityChange: the force is added to the velocity as it is.</summary>
    public enum ForceMode { VelocityChange }

    public class Collision
    {
        /// <summary>The other object of the contact.</summary>
        public GameObject gameObject { get; internal set; }
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
    }

    public static class Physics
    {
        internal static readonly HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();

        static List<Collider> Colliders()
        {
            var found = new List<Collider>();
            foreach (GameObject o in Engine.objects)
                if (o.activeInHierarchy)
                    foreach (Component c in o.components)
                        if (c is Collider collider) found.Add(collider);
            return found;
        }

        /// <summary>Moves rigidbodies, then sends Enter, Stay and Exit for overlapping pairs with a rigidbody.</summary>
        internal static void Step()
        {
            foreach (GameObject o in Engine.objects.ToArray())
                if (o.activeInHierarchy && o.GetComponent<Rigidbody>() is Rigidbody body)
                    o.transform.position += body.velocity * Time.deltaTime;
            List<Collider> all = Colliders();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                {
                    Collider a = all[i], b = all[j];
                    if ((a.GetComponent<Rigidbody>() || b.GetComponent<Rigidbody>()) && Overlap(a, b))
                        now.Add((a, b));
                }
            foreach ((Collider a, Collider b) in now)
                Touch(a, b, contacts.Contains((a, b)) ? "Stay" : "Enter");
            foreach ((Collider a, Collider b) in contacts)
                if (!now.Contains((a, b)) && a && b) Touch(a, b, "Exit");
            contacts.Clear();
            contacts.UnionWith(now);
        }

        static bool Overlap(Collider a, Collider b)
        {
            Vector3 amin = a.min, amax = a.max, bmin = b.min, bmax = b.max;
            return amin.x < bmax.x && bmin.x < amax.x && amin.y < bmax.y && bmin.y < amax.y && amin.z < bmax.z && bmin.z < amax.z;
        }

        static void Touch(Collider a, Collider b, string phase)
        {
            if (a.isTrigger || b.isTrigger)
            {
                a.gameObject.SendMessage("OnTrigger" + phase, b);
                b.gameObject.SendMessage("OnTrigger" + phase, a);
            }
            else
            {
                a.gameObject.SendMessage("OnCollision" + phase, new Collision { gameObject = b.gameObject });
                b.gameObject.SendMessage("OnCollision" + phase, new Collision { gameObject = a.gameObject });
            }
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo) => Raycast(ray, out hitInfo, float.PositiveInfinity);

        /// <summary>The nearest collider that the ray enters within maxDistance; one it starts inside is passed over.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            float nearest = maxDistance;
            foreach (Collider c in Colliders())
            {
                float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
                Vector3 min = c.min, max = c.max;
                for (int axis = 0; axis < 3; axis++)
                {
                    float o = axis == 0 ? ray.origin.x : axis == 1 ? ray.origin.y : ray.origin.z;
                    float d = axis == 0 ? ray.direction.x : axis == 1 ? ray.direction.y : ray.direction.z;
                    float lo = axis == 0 ? min.x : axis == 1 ? min.y : min.z;
                    float hi = axis == 0 ? max.x : axis == 1 ? max.y : max.z;
                    if (d == 0)
                    {
                        if (o < lo || o > hi) exit = float.NegativeInfinity;
                        continue;
                    }
                    float t1 = (lo - o) / d, t2 = (hi - o) / d;
                    enter = Math.Max(enter, Math.Min(t1, t2));
                    exit = Math.Min(exit, Math.Max(t1, t2));
                }
                if (enter >= 0 && enter <= exit && enter <= nearest)
                {
                    nearest = enter;
                    hitInfo.collider = c;
                }
            }
            return hitInfo.collider != null;
        }
    }

    public class Camera : Behaviour
    {
        /// <summary>Vertical, in degrees.</summary>
        public float fieldOfView { get; set; } = 60;

        /// <summary>The first enabled camera on an active object tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject o in Engine.objects)
                    if (o.tag == "MainCamera" && o.activeInHierarchy && o.GetComponent<Camera>() is Camera c && c.enabled)
                        return c;
                return null;
            }
        }

        /// <summary>The ray from the camera through a pixel of a Screen.width by Screen.height screen.</summary>
        public Ray ScreenPointToRay(Vector3 pos)
        {
            float tan = (float)Math.Tan(fieldOfView * Math.PI / 360);
            float x = (pos.x / Screen.width * 2 - 1) * tan * Screen.width / Screen.height;
            float y = (pos.y / Screen.height * 2 - 1) * tan;
            return new Ray(transform.position, transform.rotation * new Vector3(x, y, 1));
        }
    }

    public static class Screen
    {
        public static int width { get; set; } = 1920;
        public static int height { get; set; } = 1080;
    }
}
