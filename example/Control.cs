using Listener = (UnityEngine.GameObject target, string message, object arg);

// A UI button or slider as the host builds it: the messages that pressing (or sliding) it and the
// pointer entering and leaving it send, as Unity's UI listeners do.
public class Control : UnityEngine.Component {
    public readonly List<Listener> press = new List<Listener>(), enter = new List<Listener>(), exit = new List<Listener>();

    public static void Send(List<Listener> listeners, object value = null) {
        foreach (var (target, message, arg) in listeners)
            target.SendMessage(message, arg ?? value);
    }
}
