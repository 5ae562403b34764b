// Stand-in for UnityEngine's physics and camera: box colliders from the transform's scale, rigidbody velocity, triggers and raycasts.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        /// <summary>
        /// Boxes are axis-aligned from position and localScale only, ignoring rotation and parents,
        /// and touching faces do not overlap; Unity's colliders follow the full transform.
        /// </summary>
        internal bool Overlaps(Collider other)
        {
            for (int i = 0; i < 3; i++)
                if (Math.Abs(transform.position[i] - other.transform.position[i]) * 2 >= transform.localScale[i] + other.transform.localScale[i])
                    return false;
            return true;
        }

        internal float? Hit(Ray ray)
        {
            float near = 0, far = float.MaxValue;
            for (int i = 0; i < 3; i++)
            {
                float min = transform.position[i] - transform.localScale[i] / 2, max = min + transform.localScale[i];
                float o = ray.origin[i], d = ray.direction[i];
                if (Math.Abs(d) < 1e-9f)
                {
                    if (o < min || o > max)
                        return null;
                    continue;
                }
                float t1 = (min - o) / d, t2 = (max - o) / d;
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            return near <= far ? near : (float?)null;
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;

        /// <summary>
        /// No mass or gravity: velocity gains force × 0.02, while Unity divides by mass and applies
        /// gravity by default.
        /// </summary>
        public void AddForce(Vector3 force) => velocity += force * Time.deltaTime;
    }

    public class Camera : Component
    {
        public static Camera main =>
            Host.scene.Where(go => go.activeInHierarchy && go.tag == "MainCamera").Select(go => go.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        public Ray ScreenPointToRay(Vector3 position)
        {
            float unit = 2 * 5f / Screen.height;
            var offset = new Vector3((position.x - Screen.width / 2f) * unit, (position.y - Screen.height / 2f) * unit, 0);
            return new Ray(transform.position + transform.rotation * offset, transform.rotation * new Vector3(0, 0, 1));
        }
    }

    public static class Physics
    {
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            var hit = Colliders().Select(c => (c, t: c.Hit(ray))).Where(h => h.t != null).OrderBy(h => h.t).FirstOrDefault();
            hitInfo = new RaycastHit { transform = hit.c?.transform };
            return hit.c != null;
        }

        static List<Collider> Colliders() => Host.scene.SelectMany(go => go.components.OfType<Collider>()).Where(c => c.gameObject.activeInHierarchy).ToList();

        /// <summary>
        /// Only OnTriggerEnter is sent, for any overlapping pair, with no trigger flag or rigidbody
        /// needed, unlike Unity.
        /// </summary>
        internal static void Step()
        {
            foreach (var body in Host.scene.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<Rigidbody>()).ToList())
                body.transform.position += body.velocity * Time.deltaTime;
            var colliders = Colliders();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                    if (colliders[i].gameObject != colliders[j].gameObject && colliders[i].Overlaps(colliders[j]))
                        now.Add(colliders[i].id < colliders[j].id ? (colliders[i], colliders[j]) : (colliders[j], colliders[i]));
            foreach (var (a, b) in now.Except(touching).ToList())
            {
                Enter(a, b);
                Enter(b, a);
            }
            touching = now;
        }

        static void Enter(Collider self, Collider other)
        {
            if (self.gameObject.activeInHierarchy && other.gameObject.activeInHierarchy)
                foreach (var b in self.gameObject.components.OfType<MonoBehaviour>().Where(b => b.started).ToList())
                    Host.Call(b, "OnTriggerEnter", other);
        }
    }
}
