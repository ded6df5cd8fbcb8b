// Stand-in for the game engine (not the engine itself): colliders and raycasts. There is no
// contact simulation; the host delivers OnCollisionEnter and OnTriggerEnter with SendMessage.
using System;

namespace UnityEngine
{
    public abstract class Collider : Component
    {
        public bool enabled { get; set; } = true;

        internal abstract bool Cast(Ray ray, out float distance);
    }

    /// <summary>An axis-aligned box around the object's position.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);

        /// <summary>Where the ray enters the box; a ray that starts inside does not hit it.</summary>
        internal override bool Cast(Ray ray, out float distance)
        {
            Vector3 from = ray.origin - (transform.position + center);
            float[] o = { from.x, from.y, from.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] half = { size.x / 2, size.y / 2, size.z / 2 };
            float near = float.NegativeInfinity, far = float.PositiveInfinity;
            for (int i = 0; i < 3; i++)
            {
                if (d[i] == 0)
                {
                    if (Math.Abs(o[i]) > half[i]) near = float.PositiveInfinity;
                    continue;
                }
                float t1 = (-half[i] - o[i]) / d[i], t2 = (half[i] - o[i]) / d[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            distance = near;
            return near <= far && near >= 0;
        }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class Collision
    {
        public Collision(Collider collider)
        {
            this.collider = collider;
        }

        public Collider collider { get; }
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            return Raycast(ray.origin, ray.direction, out hitInfo, float.PositiveInfinity);
        }

        /// <summary>The nearest enabled collider of an active object within maxDistance.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            Ray ray = new Ray(origin, direction);
            hitInfo = new RaycastHit();
            foreach (GameObject go in Engine.objects)
                foreach (Component component in go.components)
                    if (component is Collider collider && collider.enabled && go.activeInHierarchy
                        && collider.Cast(ray, out float distance) && distance <= maxDistance
                        && (hitInfo.collider == null || distance < hitInfo.distance))
                        hitInfo = new RaycastHit { collider = collider, distance = distance };
            return hitInfo.collider != null;
        }
    }
}
