// Stand-in for the Unity engine: the UI text and canvas scaler, and scene loading.
namespace UnityEngine.UI {

    public class Text : Behaviour {
        private string shown = "";

        public string text {
            get => shown;
            set {
                if (value != shown)
                    Engine.Print("text " + gameObject.path + ": " + value);
                shown = value;
            }
        }
    }

    public class CanvasScaler : Behaviour {
        public float scaleFactor = 1f;
    }
}

namespace UnityEngine.SceneManagement {

    public static class SceneManager {
        // Loaded at the end of the frame.
        public static void LoadScene(string sceneName) {
            Engine.sceneToLoad = sceneName;
        }
    }
}
