/*
 * Handles the player's pickups and deliveries. lHand is 0 for empty hands, 1 for an order ticket
 * and 2 for a bag, with currOrder as its number. Collisions with the clicked car take orders,
 * deliver bags or take back a rejected one, while triggers hand tickets to the diner, pick up
 * cooked bags or drop everything in the trash. touched holds the current contact, so other scripts
 * can replay an interaction through isTouching.
 */
using UnityEngine;

public class GuyCollider : MonoBehaviour {

    public Animator anim;
    public GameObject orderT;
    public GameObject bagT;

    private int lHand;
    private int rHand;
    private int currOrder;
    private GameObject touched;

    // Use this for initialization
    void Start() {
        touched = null;
        lHand = 0;
        rHand = 0;
        currOrder = 0;
    }

    public int readLHand() {
        return lHand;
    }

    public int readRHand() {
        return rHand;
    }

    public int readCurrOrder() {
        return currOrder;
    }

    public bool isTouching(GameObject other) {
        return touched == other;
    }

    public void UpdateCollision(GameObject inQuestion) {
        // Only the object clicked as the destination is acted on or recorded as touched.
        if (GetComponent<ClickingActor>().markedObj() == inQuestion) {
            if (inQuestion.tag == "car") {
                // Each check needs a different hand state, and each action changes it, so one
                // contact performs at most one action.
                if (inQuestion.GetComponent<FeedMe>().readCanOrder() && lHand == 0) {
                    currOrder = inQuestion.GetComponent<FeedMe>().TakeOrder();
                    anim.SetInteger("lHand", ++lHand);
                    orderT.GetComponent<OrderNumTalk>().UpdateOrder(currOrder);
                }
                if (inQuestion.GetComponent<FeedMe>().readCanEat() && lHand == 2) {
                    inQuestion.GetComponent<FeedMe>().FeedCar(currOrder);
                    currOrder = 0;
                    // Assigning in the argument sets the field and sends 0 to the Animator in one
                    // step.
                    anim.SetInteger("lHand", lHand = 0);
                    bagT.GetComponent<BagNumTalk>().HideOrder();
                }
                if (inQuestion.GetComponent<FeedMe>().readCanApologize() && lHand == 0) {
                    currOrder = inQuestion.GetComponent<FeedMe>().Apologize();
                    anim.SetInteger("lHand", lHand = 2);
                    // The rejected bag is back in hand, and the car can eat again, so the same bag
                    // can be delivered or trashed.
                    bagT.GetComponent<BagNumTalk>().UpdateOrder(currOrder);
                }
            }

            touched = inQuestion;
        }
    }

    void OnCollisionEnter(Collision collisionInfo) {
        UpdateCollision(collisionInfo.gameObject);
    }

    void OnCollisionExit(Collision collisionInfo) {
        if (touched == collisionInfo.gameObject)
            touched = null;
    }

    public void UpdateTriggerEnter(GameObject inQuestion) {
        if (inQuestion.tag == "diner") {
            // Handing in the ticket empties the hand first, so a bag that is ready is picked up in
            // the same call.
            if (lHand == 1) {
                inQuestion.GetComponent<Clock>().AddOrder(currOrder);
                currOrder = 0;
                anim.SetInteger("lHand", lHand = 0);
                orderT.GetComponent<OrderNumTalk>().HideOrder();
            }
            if (lHand != 2 && inQuestion.GetComponent<Clock>().isReady()) {
                currOrder = inQuestion.GetComponent<Clock>().grabBag();
                anim.SetInteger("lHand", lHand = 2);
                bagT.GetComponent<BagNumTalk>().UpdateOrder(currOrder);
            }
        }
        if (inQuestion.tag == "trash") {
            // Trash clears either kind of load and hides both number displays.
            if (lHand == 1 || lHand == 2) {
                anim.SetInteger("lHand", lHand = 0);
                currOrder = 0;
                orderT.GetComponent<OrderNumTalk>().HideOrder();
                bagT.GetComponent<BagNumTalk>().HideOrder();
                currOrder = 0;
            }
        }
        // Unlike collisions, any trigger entered is recorded as touched.
        touched = inQuestion;
    }

    void OnTriggerEnter(Collider other) {
        UpdateTriggerEnter(other.gameObject);
    }

    void OnTriggerExit(Collider other) {
        if (touched == other.gameObject)
            touched = null;
    }

    // Update is called once per frame
    void Update() {
        // Feeds the rigidbody's x and z velocity to the Animator's horz and vert.
        anim.SetFloat("horz", GetComponent<Rigidbody>().velocity.x);
        anim.SetFloat("vert", GetComponent<Rigidbody>().velocity.z);
    }
}
