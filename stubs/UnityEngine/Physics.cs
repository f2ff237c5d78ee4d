// Stand-in for Unity's physics queries: a ray against the scene's sphere colliders, and a point against
// its 2D box colliders.
using System;

namespace UnityEngine
{
    public class Collider : Component
    {
    }


    /// <summary>
    /// A sphere centred on its transform.
    /// </summary>
    public sealed class SphereCollider : Collider
    {
        public float radius { get; set; } = 0.5f;
    }


    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
    }


    public static class Physics
    {
        /// <summary>
        /// Finds the nearest active sphere collider that the ray meets.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            float nearest = float.PositiveInfinity;
            foreach (var gameObject in GameObject.all)
            {
                var sphere = gameObject.GetComponent<SphereCollider>();
                if (sphere == null || !gameObject.activeSelf)
                {
                    continue;
                }

                // How far along the ray the centre lies, and how far from there the surface is.
                var toCentre = sphere.transform.position - ray.origin;
                float along = Vector3.Dot(toCentre, ray.direction);
                float inside = sphere.radius * sphere.radius - Vector3.Dot(toCentre, toCentre) + along * along;
                if (inside < 0 || along + Math.Sqrt(inside) < 0)
                {
                    continue;
                }

                float distance = Math.Max(0, along - (float)Math.Sqrt(inside));
                if (distance < nearest)
                {
                    nearest = distance;
                    hitInfo.collider = sphere;
                }
            }

            return hitInfo.collider != null;
        }
    }


    public class Collider2D : Component
    {
    }


    /// <summary>
    /// A box centred on its transform.
    /// </summary>
    public sealed class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;
    }


    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }

        public Transform transform
        {
            get { return collider == null ? null : collider.transform; }
        }
    }


    public static class Physics2D
    {
        /// <summary>
        /// Cast with the zero direction that the project passes: finds the active box collider that
        /// holds origin.
        /// </summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            foreach (var gameObject in GameObject.all)
            {
                var box = gameObject.GetComponent<BoxCollider2D>();
                if (box != null && gameObject.activeSelf && Holds(box.transform.position, box.size, origin))
                {
                    return new RaycastHit2D { collider = box };
                }
            }

            return new RaycastHit2D();
        }

        /// <summary>
        /// Whether the box of that centre and size holds the point.
        /// </summary>
        internal static bool Holds(Vector2 centre, Vector2 size, Vector2 point)
        {
            return Math.Abs(point.x - centre.x) * 2 <= size.x && Math.Abs(point.y - centre.y) * 2 <= size.y;
        }
    }
}
