// Stand-in for the game engine's built-in components (UnityEngine), not the engine: renderers and
// particles only keep their switches, sounds log when they start and stop, the camera is
// orthographic, and a ray hits the nearest enabled BoxCollider whose bounds hold its x and y. A
// collider's bounds leave the object's scale and rotation out.
using System.Linq;

namespace UnityEngine
{
    public class Renderer : Behaviour
    {
        public int sortingOrder;
    }

    public sealed class MeshRenderer : Renderer { }

    public sealed class ParticleSystemRenderer : Renderer { }

    public sealed class ParticleRenderer : Renderer { }

    public sealed class EllipsoidParticleEmitter : Component
    {
        public bool emit;
    }

    public sealed class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;
    }

    public sealed class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Debug.Log("[sound] " + name + " plays");
        }

        public void Stop()
        {
            isPlaying = false;
            Debug.Log("[sound] " + name + " stopped");
        }
    }

    public sealed class BoxCollider : Behaviour
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);

        public Bounds bounds => new Bounds(transform.position + center, size);
    }

    public struct Bounds
    {
        public Vector3 center;
        public Vector3 size;

        public Bounds(Vector3 center, Vector3 size)
        {
            this.center = center;
            this.size = size;
        }

        public Vector3 min => center - size * 0.5f;
        public Vector3 max => center + size * 0.5f;

        public bool Intersects(Bounds other) =>
            min.x <= other.max.x && max.x >= other.min.x && min.y <= other.max.y && max.y >= other.min.y && min.z <= other.max.z && max.z >= other.min.z;
    }

    /// <summary>A ray along the camera's z; only its origin is read.</summary>
    public struct Ray
    {
        public Vector3 origin;
    }

    public struct RaycastHit
    {
        public BoxCollider collider;
        public Transform transform => collider.transform;
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = default;
            foreach (BoxCollider box in Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<BoxCollider>()))
            {
                Bounds b = box.bounds;
                if (box.enabled && b.min.x <= ray.origin.x && ray.origin.x <= b.max.x && b.min.y <= ray.origin.y && ray.origin.y <= b.max.y
                    && (hitInfo.collider == null || b.min.z < hitInfo.collider.bounds.min.z))
                    hitInfo.collider = box;
            }
            return hitInfo.collider != null;
        }
    }

    /// <summary>An orthographic camera looking along z; it is found by the tag MainCamera.</summary>
    public sealed class Camera : Behaviour
    {
        public float orthographicSize = 5;

        public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        /// <summary>Screen pixels around the camera's position; z is added to the camera's.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unit = 2 * orthographicSize / Screen.height;
            Vector3 eye = transform.position;
            return new Vector3(eye.x + (position.x - Screen.width / 2f) * unit, eye.y + (position.y - Screen.height / 2f) * unit, eye.z + position.z);
        }

        public Ray ScreenPointToRay(Vector3 position) => new Ray { origin = ScreenToWorldPoint(new Vector3(position.x, position.y, 0)) };
    }
}
