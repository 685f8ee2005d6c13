// Stand-in for the Unity engine: objects, components, scripts and transforms, as far as the scripts use them.
namespace UnityEngine {

    public class Object {
        public virtual string name { get; set; }

        // Unity removes the object at the end of the frame; so does Engine.Frame.
        public static void Destroy(Object obj) {
            if (obj is GameObject go)
                go.destroyed = true;
        }

        public static void DontDestroyOnLoad(Object target) {
            ((GameObject)target).kept = true;
        }
    }

    public class GameObject : Object {
        public string tag = "Untagged";
        public int layer;
        internal bool kept, destroyed, awake;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name) {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public string path => transform.parent == null ? name : transform.parent.gameObject.path + "/" + name;

        public static GameObject Find(string name) {
            return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        public T GetComponent<T>() {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new() {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public void SetActive(bool value) {
            if (value != activeSelf)
                Engine.Print(path + (value ? " shown" : " hidden"));
            activeSelf = value;
        }

        // Calls the method on each script of the object, as animation events and UI listeners do.
        public void SendMessage(string methodName, object value = null) {
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
                Engine.Call(script, methodName, value);
        }
    }

    public class Component : Object {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour {
        internal bool started;
    }

    // Positions only, no rotation: a child keeps its offset from its parent, so it moves with it.
    public class Transform : Component {
        public Vector3 localScale = Vector3.one;
        private Vector3 localPosition;
        private Transform parentTransform;

        public Transform parent {
            get => parentTransform;
            set {
                Vector3 keep = position;
                parentTransform = value;
                position = keep;
            }
        }

        public Vector3 position {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public Transform Find(string n) {
            return Engine.objects.FirstOrDefault(o => o.transform.parent == this && o.name == n)?.transform;
        }
    }
}
