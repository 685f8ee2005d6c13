/*
 * Sets the car bubble's bubbleState integer (0 silent, 1 thinking, 2 yelling, 3 leaving angry, 4
 * no, 5 yes) and starts or stops its bounce. DoneThinking sends the parent's FeedMe either to
 * ordering or to judging a delivered bag.
 */
using UnityEngine;

public class BubbleTalk : MonoBehaviour {

    private GameObject daddy;

    // Use this for initialization
    void Start() {
        daddy = gameObject.transform.parent.gameObject;
    }

    public void ShutUp() {
        GetComponent<BubbleBounce>().Cease();
        GetComponent<Animator>().SetInteger("bubbleState", 0);
    }

    public void Think() {
        GetComponent<BubbleBounce>().Cease();
        GetComponent<Animator>().SetInteger("bubbleState", 1);
    }

    public void Yell() {
        GetComponent<BubbleBounce>().Begin();
        GetComponent<Animator>().SetInteger("bubbleState", 2);
    }

    public void Minge() {
        GetComponent<BubbleBounce>().Cease();
        GetComponent<Animator>().SetInteger("bubbleState", 3);
    }

    public void BubbleNo() {
        GetComponent<BubbleBounce>().Begin();
        GetComponent<Animator>().SetInteger("bubbleState", 4);
    }

    public void BubbleYes() {
        // Unlike the other states, this leaves the bounce as it is.
        GetComponent<Animator>().SetInteger("bubbleState", 5);
    }

    public void DoneThinking() {
        // A car that isn't checking a meal has just parked, so the end of its thinking means it is
        // ready to order.
        if (!daddy.GetComponent<FeedMe>().readCheckingMeal()) {
            daddy.GetComponent<FeedMe>().ReadyToOrder();
            return;
        }
        else {
            // The meal is correct when the bag number handed over equals the order number the car
            // gave out.
            if (daddy.GetComponent<FeedMe>().correctOrder()) {
                BubbleYes();
                daddy.GetComponent<FeedMe>().Success();
            }
            else {
                BubbleNo();
                daddy.GetComponent<FeedMe>().Failure();
            }
        }
    }

    // Update is called once per frame
    void Update() {

    }
}
