// Stand-in for the Unity engine: rigidbodies, sphere colliders, ray casts, and the physics step
// with its collision and trigger messages.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public bool useGravity = true;
        internal Vector3 velocity, angularVelocity, force, torque;
        internal Vector3? target;

        public Vector3 position { get => transform.position; set => transform.position = value; }
        public void AddForce(Vector3 f) => force += f;
        public void AddTorque(Vector3 t) => torque += t;
        public void MovePosition(Vector3 p) => target = p;
    }

    /// <summary>A sphere, the one shape the scenes need.</summary>
    public class Collider : Component
    {
        public bool isTrigger;
        public float radius = 0.5f;
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public struct RaycastHit
    {
        public float distance;
        public Collider collider;
    }

    public static class Physics
    {
        const float Skin = 0.01f;
        internal static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        /// <summary>The nearest solid collider along the ray within maxDistance, leaving out those that hold the origin.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
        {
            hit = default;
            Vector3 d = direction.normalized;
            foreach (var c in Engine.Active<Collider>())
            {
                Vector3 o = origin - c.transform.position;
                float b = Vector3.Dot(o, d), inside = Vector3.Dot(o, o) - c.radius * c.radius, disc = b * b - inside;
                if (c.isTrigger || inside <= 0 || disc < 0) continue;
                float t = -b - MathF.Sqrt(disc);
                if (t >= 0 && t <= maxDistance && (!hit.collider || t < hit.distance)) hit = new RaycastHit { distance = t, collider = c };
            }
            return hit.collider;
        }

        /// <summary>Moves each body (mass 1) by its forces, pushes solid spheres out of solid colliders and stops them, then sends the messages.</summary>
        internal static void Step()
        {
            float dt = Time.deltaTime;
            var colliders = Engine.Active<Collider>();
            foreach (var rb in Engine.Active<Rigidbody>())
            {
                rb.velocity += (rb.force + (rb.useGravity ? Vector3.down * 9.81f : Vector3.zero)) * dt;
                rb.angularVelocity += rb.torque * dt;
                rb.force = rb.torque = Vector3.zero;
                if (rb.target is Vector3 p) rb.position = p;
                rb.target = null;
                rb.position += rb.velocity * dt;
                float spin = rb.angularVelocity.magnitude * dt * 180 / MathF.PI;
                if (spin > 0) rb.transform.rotation = Quaternion.AngleAxis(spin, rb.angularVelocity) * rb.transform.rotation;
                var own = rb.GetComponent<Collider>();
                if (!own || own.isTrigger) continue;
                foreach (var c in colliders)
                {
                    Vector3 away = rb.position - c.transform.position;
                    float reach = own.radius + c.radius;
                    if (c.isTrigger || ReferenceEquals(c, own) || away.magnitude >= reach) continue;
                    Vector3 n = away.normalized;
                    rb.position = c.transform.position + n * reach;
                    // a body that sinks in stops there: friction takes what would slide along the surface
                    if (Vector3.Dot(rb.velocity, n) < 0) rb.velocity = Vector3.zero;
                }
            }
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Length; i++)
                for (int j = i + 1; j < colliders.Length; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    float gap = (a.transform.position - b.transform.position).magnitude - a.radius - b.radius;
                    if (gap < (a.isTrigger || b.isTrigger ? 0 : Skin)) now.Add((a, b));
                }
            foreach (var (a, b) in now)
            {
                if (!touching.Contains((a, b))) Message(a, b, "Enter");
                if (a.isTrigger || b.isTrigger) Message(a, b, "Stay");
            }
            foreach (var (a, b) in touching)
                if (!now.Contains((a, b))) Message(a, b, "Exit");
            touching = now;
        }

        /// <summary>OnTrigger… with the other collider, or OnCollision… with the other object, to both sides.</summary>
        static void Message(Collider a, Collider b, string phase)
        {
            bool trigger = a.isTrigger || b.isTrigger;
            string message = (trigger ? "OnTrigger" : "OnCollision") + phase;
            Engine.Send(a.gameObject, message, trigger ? b : new Collision { gameObject = b.gameObject });
            Engine.Send(b.gameObject, message, trigger ? a : new Collision { gameObject = a.gameObject });
        }
    }
}
