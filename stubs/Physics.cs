// Stands in for the Unity engine: an orthographic camera looking along +z, box colliders and raycasts.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public Rect rect = new Rect(0, 0, 1, 1);

        /// <summary>
        /// The first active camera tagged MainCamera.
        /// </summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
                    if (go.GetComponent<Camera>() is Camera camera) return camera;
                return null;
            }
        }

        float PixelWidth => Screen.width * rect.width;
        float PixelHeight => Screen.height * rect.height;
        float UnitsPerPixel => 2 * orthographicSize / PixelHeight;

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 eye = transform.position;
            return new Vector3(eye.x + (position.x - Screen.width * rect.x - PixelWidth / 2) * UnitsPerPixel,
                               eye.y + (position.y - Screen.height * rect.y - PixelHeight / 2) * UnitsPerPixel,
                               eye.z + position.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 eye = transform.position;
            return new Vector3(Screen.width * rect.x + PixelWidth / 2 + (position.x - eye.x) / UnitsPerPixel,
                               Screen.height * rect.y + PixelHeight / 2 + (position.y - eye.y) / UnitsPerPixel,
                               position.z - eye.z);
        }

        public Ray ScreenPointToRay(Vector3 position) => new Ray(ScreenToWorldPoint(position), new Vector3(0, 0, 1));
    }

    public struct Ray
    {
        public Vector3 origin { get; }
        public Vector3 direction { get; }

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
    }

    public class Collider : Component { }

    /// <summary>
    /// A box of the given size centred on its object's position.
    /// </summary>
    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public static class Physics
    {
        /// <summary>
        /// The rays here all run along +z (the orthographic camera's), so a box is hit where it holds
        /// the ray's x and y; the nearest box in front of the origin wins.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            float nearest = maxDistance;
            foreach (GameObject go in Engine.objects)
            {
                BoxCollider box = go.GetComponent<BoxCollider>();
                if (box == null || !go.activeInHierarchy) continue;
                Vector3 centre = go.transform.position;
                float distance = centre.z - ray.origin.z;
                if (distance < 0 || distance > nearest || hitInfo.collider != null && distance == nearest) continue;
                if (System.Math.Abs(ray.origin.x - centre.x) > box.size.x / 2 || System.Math.Abs(ray.origin.y - centre.y) > box.size.y / 2) continue;
                nearest = distance;
                hitInfo.collider = box;
            }
            return hitInfo.collider != null;
        }
    }
}
