/*
 * On any platform other than the Windows player, sets the CanvasScaler's scale factor to 2.5 at
 * start; on that player, the Inspector value stays.
 */
using UnityEngine;
using UnityEngine.UI;

public class canvasScaler : MonoBehaviour {

    CanvasScaler cs;

    void Start() {
        cs = GetComponent<CanvasScaler>();
        if (Application.platform != RuntimePlatform.WindowsPlayer) {
            cs.scaleFactor = 2.5f;
        }
    }

    void Update() {

    }
}
