// Stand-in for the Unity engine: box colliders, rigid bodies, raycasts, the camera and the mouse.
namespace UnityEngine {

    // An axis-aligned box of this size around the transform's position.
    public class Collider : Component {
        public Vector3 size = Vector3.one;
        public bool isTrigger;

        internal bool Overlaps(Collider other) {
            Vector3 d = transform.position - other.transform.position, room = (size + other.size) * 0.5f;
            return Math.Abs(d.x) < room.x && Math.Abs(d.y) < room.y && Math.Abs(d.z) < room.z;
        }

        // Distance along a ray pointing straight down, as the camera's rays do, to the box's top; -1 if it misses.
        internal float Hit(Ray ray) {
            Vector3 d = ray.origin - transform.position;
            if (Math.Abs(d.x) > size.x / 2 || Math.Abs(d.z) > size.z / 2 || d.y < size.y / 2)
                return -1;
            return d.y - size.y / 2;
        }
    }

    public class Collision {
        public GameObject gameObject;
    }

    // Its mass is 1.
    public class Rigidbody : Component {
        public float drag;
        public bool isKinematic;
        public Vector3 velocity;
        private Vector3 force;

        public Vector3 position { get => transform.position; set => transform.position = value; }

        public void AddForce(float x, float y, float z) {
            force = force + new Vector3(x, y, z);
        }

        internal void Step() {
            if (!isKinematic) {
                velocity = velocity + force * Time.deltaTime;
                velocity = velocity * Math.Max(0f, 1f - drag * Time.deltaTime);
                position = position + velocity * Time.deltaTime;
            }
            force = Vector3.zero;
        }
    }

    public struct Ray {
        public Vector3 origin, direction;
    }

    public struct RaycastHit {
        public Vector3 point;
        public Collider collider;
    }

    public static class Physics {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask) {
            hitInfo = new RaycastHit();
            foreach (Collider box in Engine.Live<Collider>()) {
                float distance = box.Hit(ray);
                if (distance >= 0 && distance <= maxDistance && (layerMask & 1 << box.gameObject.layer) != 0) {
                    maxDistance = distance;
                    hitInfo.point = ray.origin + ray.direction * distance;
                    hitInfo.collider = box;
                }
            }
            return hitInfo.collider != null;
        }
    }

    // Looks straight down on the floor: screen x is world x, screen y is world z.
    public class Camera : Behaviour {
        public static Camera main => Engine.Live<Camera>().FirstOrDefault(c => c.tag == "MainCamera");

        public Ray ScreenPointToRay(Vector3 pos) {
            return new Ray { origin = new Vector3(pos.x, transform.position.y, pos.y), direction = new Vector3(0, -1, 0) };
        }
    }

    public static class Input {
        public static Vector3 mousePosition;
        // Set by the host for the frame in which the left button goes down.
        public static bool leftClick;

        public static bool GetMouseButtonDown(int button) => button == 0 && leftClick;
    }
}
