/*
 * Moves a car along x. Arrive repaints it and pushes it toward its spot, and FixedUpdate parks it
 * at prkPos and starts its thinking. Leave counts the car out and pushes it outward each physics
 * step until strtPos, where it stops and rejoins the spawn pool. flipper mirrors all of this for
 * cars on the other side.
 */
using UnityEngine;

public class CarMovement : MonoBehaviour {

    public bool flipped;
    public float spdLimit = 1f;
    public float prkPos = 3f;
    public float strtPos = 7f;

    /// <summary>
    /// 1 while arriving, 0 while parked or idle, -1 while leaving.
    /// </summary>
    private float carState;
    private float flipper;
    private GameObject bubble;

    // Use this for initialization
    void Start() {
        bubble = gameObject.transform.Find("BubbleSheet").gameObject;

        // Multiplying positions and forces by -1 lets one set of limits serve cars that drive the
        // other way.
        flipper = 1;
        if (flipped)
            flipper = -1;
    }

    // Update is called once per frame
    void Update() {

    }

    public float GetCarState() {
        return carState;
    }

    public void Arrive() {
        carState = 1;
        GetComponent<NewPaint>().SetPaint();
        GetComponent<CarAnimDriver>().StartSlide();
        GetComponent<Rigidbody>().isKinematic = false;
        // Arriving gets this single push and then coasts, while a leaving car is pushed on every
        // physics step.
        GetComponent<Rigidbody>().AddForce(-1f * spdLimit * flipper, 0f, 0f);
    }

    public void Leave() {
        // Tells the Clock a car is gone, which also raises the difficulty.
        GetComponent<FeedMe>().oneLessCar();
        GetComponent<CarAnimDriver>().StartSlide();
        carState = -1;
        GetComponent<Rigidbody>().isKinematic = false;
    }

    void FixedUpdate() {
        if (carState > 0) {
            // Parks at mirrored x prkPos; Jitterbug is re-centred here so shaking stays on the parking
            // spot.
            if (GetComponent<Transform>().position.x * flipper <= prkPos) {
                carState = 0;
                GetComponent<Rigidbody>().velocity = Vector3.zero;
                GetComponent<Rigidbody>().isKinematic = true;
                GetComponent<Jitterbug>().SetStart(GetComponent<Rigidbody>().position);
                GetComponent<FeedMe>().StartToThink();
            }
        }
        else if (carState < 0) {
            // Past mirrored x strtPos the car stops and rejoins the spawn pool through WantToPark.
            if (GetComponent<Transform>().position.x * flipper >= strtPos && carState < 0) {
                carState = 0;
                GetComponent<Rigidbody>().velocity = Vector3.zero;
                GetComponent<Rigidbody>().isKinematic = true;
                bubble.GetComponent<BubbleTalk>().ShutUp();
                GetComponent<FeedMe>().WantToPark();
            }
            else {
                // A push of spdLimit / 10 each step, 0.1 with the default, toward +x for an
                // unflipped car.
                GetComponent<Rigidbody>().AddForce(spdLimit / 10f * flipper, 0f, 0f);
            }
        }
    }
}
