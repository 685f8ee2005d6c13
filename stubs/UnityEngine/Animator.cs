// Stand-in for the Unity engine: the animator's parameters, states and clip events.
namespace UnityEngine {

    public class Animator : Behaviour {
        public readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public string state;
        private readonly List<(string when, float delay, string message, object arg)> clipEvents = new List<(string, float, string, object)>();
        private readonly List<(int frame, string message, object arg)> due = new List<(int, string, object)>();

        // The host's clip events: when is "P=V" (a parameter becomes V; "P=*" any value, which is then
        // the argument), a state's name, or "start" (the animator's first run).
        public void On(string when, float delay, string message, object arg = null) {
            clipEvents.Add((when, delay, message, arg));
        }

        public void SetBool(string name, bool value) => Set(name, value);
        public void SetInteger(string name, int value) => Set(name, value);
        public void SetFloat(string name, float value) => parameters[name] = value;

        public void Play(string stateName, int layer = -1, float normalizedTime = 0f) {
            state = stateName.Substring(stateName.LastIndexOf('.') + 1);
            Engine.Print(gameObject.path + " plays " + state);
            Fire(state, null);
        }

        private void Set(string name, object value) {
            if (parameters.TryGetValue(name, out object old) && old.Equals(value))
                return;
            parameters[name] = value;
            string shown = value is bool b ? (b ? "true" : "false") : value.ToString();
            Engine.Print(gameObject.path + " " + name + "=" + shown);
            Fire(name + "=" + shown, null);
            Fire(name + "=*", value);
        }

        internal void Fire(string when, object value) {
            foreach (var e in clipEvents.Where(e => e.when == when))
                due.Add((Engine.frame + (int)Math.Round(e.delay / Time.deltaTime), e.message, e.arg ?? value));
        }

        // Events fire only while the object is active; they wait while it is hidden.
        internal void Tick() {
            foreach (var e in due.Where(e => e.frame <= Engine.frame).ToList()) {
                if (!gameObject.activeInHierarchy)
                    return;
                due.Remove(e);
                gameObject.SendMessage(e.message, e.arg);
            }
        }
    }

    public struct AnimatorStateInfo {
    }

    // Unity calls it from the animator's state machine, which the host does not run.
    public class StateMachineBehaviour : Object {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
        }
    }
}
