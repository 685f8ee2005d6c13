// Stand-in for the Unity engine: sound, materials, the cursor, the application and the log, printed as they happen.
namespace UnityEngine {

    public class AudioSource : Behaviour {
        // The clip's length in seconds, set by the host.
        public float length = 1f;
        private float sourceVolume = 1f, sourcePitch = 1f;
        private int endFrame = -1;

        public float volume { get => sourceVolume; set => sourceVolume = Math.Clamp(value, 0f, 1f); }
        public float pitch { get => sourcePitch; set => sourcePitch = Math.Clamp(value, -3f, 3f); }
        public bool isPlaying => Engine.frame < endFrame;

        public void Play() {
            if (!enabled || !gameObject.activeInHierarchy)
                return;
            endFrame = Engine.frame + (int)(length / Math.Abs(pitch) / Time.deltaTime);
            Engine.Print("sound " + name);
        }

        public void Stop() {
            endFrame = -1;
        }
    }

    public class Renderer : Component {
        public Material material = new Material();
    }

    public class Material {
        public readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public Color color { set => colors["_Color"] = value; }

        public void SetColor(string name, Color value) {
            colors[name] = value;
        }
    }

    // A blank placeholder: only its name.
    public class Texture2D : Object {
        public Texture2D(string name) {
            this.name = name;
        }
    }

    public enum CursorMode {
        Auto
    }

    public static class Cursor {
        internal static string current;

        public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode) {
            if (texture?.name != current)
                Engine.Print("cursor " + texture?.name);
            current = texture?.name;
        }
    }

    public enum RuntimePlatform {
        OSXPlayer = 1,
        WindowsPlayer = 2,
        LinuxPlayer = 13
    }

    public static class Application {
        public static RuntimePlatform platform => OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer
            : OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;

        public static void Quit() {
            Engine.Print("quit");
            Engine.quit = true;
        }
    }

    public static class Debug {
        public static void Log(object message) {
            Engine.Print(message.ToString());
        }
    }
}
