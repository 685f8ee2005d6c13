/*
 * Shakes me around strtPos by a random offset of up to mag × angerLevel on each axis, every
 * physics step. MoreAnger raises the level in steps and bails the car on the step after the
 * highest, and NotEvenMad calms it back to strtPos.
 */
using UnityEngine;

public class Jitterbug : MonoBehaviour {

    public float mag = 0.1f;
    public Transform me;

    private Vector3 strtPos;
    private float angerLevel;

    // Use this for initialization
    void Start() {
        strtPos = me.position;
        angerLevel = 0;
    }

    // Update is called once per frame
    void Update() {

    }

    public void SetStart(Vector3 position) {
        strtPos = position;
    }

    /// <summary>
    /// Goes 0 to 1 to 10 and then bails, so with mag 0.1 a car shakes ±0.1, then ±1, and leaves on
    /// the third poke from the Clock.
    /// </summary>
    public void MoreAnger() {
        if (angerLevel == 0f) {
            angerLevel = 1f;
        }
        else if (angerLevel == 1f) {
            angerLevel = 10f;
        }
        else {
            angerLevel = 0;
            me.position = strtPos;
            GetComponent<FeedMe>().Bail();
        }
    }

    public void NotEvenMad() {
        angerLevel = 0f;
        me.position = strtPos;
    }

    void FixedUpdate() {
        if (angerLevel > 0f) {
            // Offsets are drawn fresh from strtPos each step, so they don't accumulate.
            me.position = new Vector3(strtPos.x + Random.Range(-1f * mag * angerLevel, mag * angerLevel),
                                      strtPos.y + Random.Range(-1f * mag * angerLevel, mag * angerLevel),
                                      strtPos.z + Random.Range(-1f * mag * angerLevel, mag * angerLevel));
        }
    }
}
