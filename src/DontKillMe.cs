/*
 * Keeps this object alive across scene loads, and after KillMusic lowers its AudioSource volume by
 * 0.01 each physics step, so from full volume it reaches 0 after 100 steps.
 */
using UnityEngine;

public class DontKillMe : MonoBehaviour {

    bool isKill;

    private void Awake() {

        DontDestroyOnLoad(gameObject);

    }


    // Use this for initialization
    void Start() {

    }

    public void KillMusic() {
        isKill = true;
    }

    private void FixedUpdate() {
        if (isKill) {
            float temp = gameObject.GetComponent<AudioSource>().volume;
            temp -= 0.01f;
            gameObject.GetComponent<AudioSource>().volume = temp;
        }

    }

}
