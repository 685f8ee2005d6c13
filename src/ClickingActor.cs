/*
 * Moves the player by clicking. A left click raycasts from the mouse; floor hits set a walk target
 * and clear the selection, while other hits mark and outline the object and may start an
 * interaction at once. FixedUpdate pushes the rigidbody toward the target until it is close.
 * Update lets the camera follow, with a limited lead toward the target.
 */
using UnityEngine;

public class ClickingActor : MonoBehaviour {

    public Rigidbody rb;
    public float forceMag = 750;
    public float smoothMag = 1.0f;
    public Transform cam;
    public GameObject audioMan;
    public Transform targetObj;

    private GameObject marked;
    private Vector3 target;
    private bool onTheMove;
    /// <summary>
    /// Camera offset from the player taken at Start; following keeps this offset.
    /// </summary>
    private float camStartX;
    private float camStartZ;

    public GameObject markedObj() {
        return marked;
    }

    // Use this for initialization
    void Start() {
        marked = null;
        camStartX = cam.position.x - rb.position.x;
        camStartZ = cam.position.z - rb.position.z;
        target.x = rb.position.x;
        target.z = rb.position.z;
    }

    // Update is called once per frame
    void Update() {
        if (Input.GetMouseButtonDown(0)) {
            Ray mousePosRay = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            // Masks out layer 8, so objects on it neither block nor receive clicks.
            int layerMask = 1 << 8;
            layerMask = ~layerMask;

            if (Physics.Raycast(mousePosRay, out hit, Mathf.Infinity, layerMask)) {

                // The roll sound plays when movement begins, not on each click while already
                // rolling.
                if (!onTheMove) {
                    audioMan.GetComponent<SoundScript>().Play("Roll");
                }

                onTheMove = true;

                if (hit.collider.tag == "floor") {
                    target = hit.point;
                    // The target marker sits 0.225 above the clicked point.
                    targetObj.position = target + Vector3.up * 0.225f;
                    if (marked != null && marked.tag == "car")
                        marked.GetComponent<SelectCar>().DeSelect();
                    marked = null;
                }
                else {
                    // Outlines change only when a different object is clicked, so clicking the
                    // marked car again keeps it selected.
                    if (marked != hit.collider.gameObject) {
                        if (hit.collider.tag == "car") {
                            hit.collider.gameObject.GetComponent<SelectCar>().Select();
                        }
                        if (marked != null && marked.tag == "car") {
                            marked.GetComponent<SelectCar>().DeSelect();
                        }
                    }
                    marked = hit.collider.gameObject;
                    // UpdateCollision only acts on the marked object, so a car reached before it
                    // was clicked is handled here, because no new collision event comes while
                    // still in contact.
                    if (hit.collider.tag == "car" && GetComponent<GuyCollider>().isTouching(hit.collider.gameObject)) {
                        GetComponent<GuyCollider>().UpdateCollision(hit.collider.gameObject);
                    }
                    target = hit.point;
                    targetObj.position = target + Vector3.up * 0.225f;
                    targetObj.GetComponent<ApperanceDriver>().ApperNow();
                }

            }

        }

        // The camera moves only while the player is more than 0.025 from the target on x or z.
        if (System.Math.Abs(target.x - rb.position.x) > 0.025f || System.Math.Abs(target.z - rb.position.z) > 0.025f) {
            float smoothx = target.x;
            float smoothz = target.z;
            float rbz = target.z - rb.position.z;
            float incrimentZFloat = 0f;
            // The lerp rate grows with squared speed: at speed 7, sqrMagnitude 49 gives 7, and at
            // rest the camera stops.
            float spdBased = rb.velocity.sqrMagnitude / 7f;
            // The camera leads at most 3 ahead in z; when the target is behind, it sits 1 unit
            // further back.
            if (rbz > 3f) {
                smoothz = rb.position.z + 3;
            }
            if (rbz < 0) {
                incrimentZFloat = 1;
            }
            // The lead in x is limited to 2 either side of the player.
            if (target.x - rb.position.x > 2) {
                smoothx = rb.position.x + 2;
            }
            else if (target.x - rb.position.x < -2) {
                smoothx = rb.position.x - 2;
            }
            Vector3 camTarget = new Vector3(smoothx + camStartX, cam.position.y, smoothz + (camStartZ - incrimentZFloat));
            cam.position = Vector3.Lerp(cam.position, camTarget, 1.5f * smoothMag * Time.deltaTime * spdBased);
        }
    }

    public bool getMoveBool() {
        return onTheMove;
    }

    void FixedUpdate() {
        if (onTheMove) {
            float x = target.x - rb.position.x;
            float z = target.z - rb.position.z;
            // Manhattan distance under 0.5 ends the move, but this step's force is still applied.
            if (System.Math.Abs(x) + System.Math.Abs(z) < 0.5) {
                onTheMove = false;
            }
            // Normalized direction times forceMag times the step: for x 3 and z 4 with a 0.02 s
            // step, (0.6, 0.8) × 750 × 0.02 = (9, 12).
            float tempX = (x / (float)System.Math.Sqrt((x * x) + (z * z))) * forceMag * Time.deltaTime;
            float tempZ = (z / (float)System.Math.Sqrt((x * x) + (z * z))) * forceMag * Time.deltaTime;
            rb.AddForce(tempX, 0, tempZ);
        }
    }
}
