/*
 * On Awake, destroys any object named JukeBox so its music stops; after KillSadMusic, lowers this
 * AudioSource's volume and pitch by 0.01 each physics step.
 */
using UnityEngine;

public class JukeBoxScript : MonoBehaviour {

    bool isKill;

    private void Awake() {

        Destroy(GameObject.Find("JukeBox"));

    }

    // Use this for initialization
    void Start() {

    }

    public void KillSadMusic() {
        isKill = true;
    }

    void FixedUpdate() {
        if (isKill) {
            float temp = gameObject.GetComponent<AudioSource>().volume;
            temp -= 0.01f;
            gameObject.GetComponent<AudioSource>().volume = temp;

            temp = gameObject.GetComponent<AudioSource>().pitch;
            temp -= 0.01f;
            gameObject.GetComponent<AudioSource>().pitch = temp;
        }
    }
}
