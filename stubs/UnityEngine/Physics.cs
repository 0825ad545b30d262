// Stand-in for Unity's physics, plain: box colliders, rigidbodies moved by velocity and gravity
// each fixed step, enter messages when a body's position enters a box, and ray casts against boxes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Unity's ForceMode also has Acceleration and VelocityChange; this stub has only these two.
    /// </summary>
    public enum ForceMode { Force, Impulse }

    public class Collider : Component
    {
        // An axis-aligned box around the transform's position.
        public Vector3 center;
        public Vector3 size = Vector3.one;
        public bool isTrigger;

        internal bool Contains(Vector3 p)
        {
            Vector3 c = transform.position + center;
            return Math.Abs(p.x - c.x) <= size.x / 2 && Math.Abs(p.y - c.y) <= size.y / 2 && Math.Abs(p.z - c.z) <= size.z / 2;
        }
    }

    public class BoxCollider : Collider { }

    public class Collision
    {
        public GameObject gameObject;
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Transform transform { get { return collider.transform; } }
    }

    public class Rigidbody : Component
    {
        bool mKinematic;
        // A kinematic body keeps no velocity.
        public bool isKinematic { get { return mKinematic; } set { mKinematic = value; if (value) velocity = Vector3.zero; } }
        public bool useGravity = true;
        public float mass = 1f;
        public Vector3 velocity;
        internal readonly HashSet<Collider> touching = new HashSet<Collider>();

        public void AddForce(Vector3 force, ForceMode mode)
        {
            if (mode == ForceMode.Impulse) velocity = velocity + force * (1f / mass);
            else velocity = velocity + force * (Time.fixedDeltaTime / mass);
        }
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);

        static IEnumerable<Collider> Colliders()
        {
            return Engine.Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider>());
        }

        internal static void Simulate()
        {
            foreach (Rigidbody body in Engine.Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Rigidbody>()).ToArray())
            {
                if (body.isKinematic) { body.touching.Clear(); continue; }
                if (body.useGravity) body.velocity = body.velocity + gravity * Time.fixedDeltaTime;
                body.transform.position = body.transform.position + body.velocity * Time.fixedDeltaTime;
                foreach (Collider other in Colliders().ToArray())
                {
                    if (other.gameObject == body.gameObject) continue;
                    // Contact here means the body's position point lies inside the other box. The
                    // body's own shape is ignored, and nothing pushes it out of a solid box,
                    // unlike Unity, which resolves overlaps.
                    if (!other.Contains(body.transform.position)) { body.touching.Remove(other); continue; }
                    if (!body.touching.Add(other) || body.isKinematic || !body.gameObject.activeInHierarchy) continue;
                    if (other.isTrigger) Engine.Send(body.gameObject, "OnTriggerEnter", other);
                    else Engine.Send(body.gameObject, "OnCollisionEnter", new Collision { gameObject = other.gameObject });
                }
            }
        }

        // The colliders whose boxes the ray crosses within the distance (slab test).
        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance)
        {
            List<RaycastHit> hits = new List<RaycastHit>();
            foreach (Collider c in Colliders())
            {
                Vector3 mid = c.transform.position + c.center;
                float[] o = { origin.x - mid.x, origin.y - mid.y, origin.z - mid.z };
                float[] d = { direction.x, direction.y, direction.z };
                float[] h = { c.size.x / 2, c.size.y / 2, c.size.z / 2 };
                // Because near starts at 0, a box that contains the origin counts as hit, unlike
                // Unity, whose rays skip colliders they start inside.
                float near = 0, far = maxDistance;
                for (int i = 0; i < 3 && near <= far; i++)
                {
                    if (d[i] == 0) { if (Math.Abs(o[i]) > h[i]) near = far + 1; continue; }
                    float t1 = (-h[i] - o[i]) / d[i], t2 = (h[i] - o[i]) / d[i];
                    near = Math.Max(near, Math.Min(t1, t2));
                    far = Math.Min(far, Math.Max(t1, t2));
                }
                if (near <= far) hits.Add(new RaycastHit { collider = c });
            }
            return hits.ToArray();
        }
    }
}
