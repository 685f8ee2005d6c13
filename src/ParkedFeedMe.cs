/*
 * Follows the same order cycle as FeedMe, with the same members, but without the Clock, score or
 * loss counters: no anger slots, Bail and Success just drive away, oneLessCar does nothing, and
 * WantToPark leaves the spawn pool alone.
 */
using UnityEngine;

public class ParkedFeedMe : MonoBehaviour {

    public GameObject clockHolder;
    public GameObject guy;
    public GameObject scoreT;
    public GameObject loserT;

    public GameObject AudioMan;

    private GameObject bubble;
    private bool canOrder;
    private bool canEat;
    private bool canApologize;
    private bool checkingMeal;
    private int carClock;
    private int myOrder;
    private int guysOrder;

    // Use this for initialization
    void Start()
    {
        bubble = gameObject.transform.Find("BubbleSheet").gameObject;
    }
    
    public bool readCanOrder()
    {
        return canOrder;
    }

    public bool readCanEat()
    {
        return canEat;
    }

    public bool readCanApologize()
    {
        return canApologize;
    }

    public bool readCheckingMeal()
    {
        return checkingMeal;
    }

    public bool correctOrder()
    {
        // TakeOrder leaves myOrder at 0, so only a bag numbered 0 counts as correct.
        return (guysOrder == myOrder);
    }

    public void oneLessCar()
    {
    }

    /// <summary>
    /// Leaves without clearing any flags or recording a loss.
    /// </summary>
    public void Bail()
    {
        GetComponent<CarMovement>().Leave();
    }

    public void Success()
    {
        checkingMeal = false;
        GetComponent<CarMovement>().Leave();
    }

    public int Apologize()
    {
        canApologize = false;
        canEat = true;
        GetComponent<MouseCursorCar>().UpdateState();
        bubble.GetComponent<BubbleTalk>().ShutUp();
        // Hands the rejected bag's number back and clears it here.
        int ret = guysOrder;
        guysOrder = 0;
        return ret;
    }

    public void Failure()
    {
        checkingMeal = false;
        canApologize = true;
        GetComponent<MouseCursorCar>().UpdateState();
    }

    public void FeedCar(int bagNum)
    {
        canEat = false;
        canApologize = false;
        checkingMeal = true;
        guysOrder = bagNum;
        GetComponent<MouseCursorCar>().UpdateState();
    }

    public int TakeOrder() {
        canOrder = false;
        canEat = true;
        GetComponent<MouseCursorCar>().UpdateState();
        bubble.GetComponent<BubbleTalk>().ShutUp();
        // Every order is number 0, and no uniqueness check is made.
        myOrder = 0;
        return myOrder;
    }

    public void ReadyToOrder() {
        canOrder = true;
        AudioMan.GetComponent<SoundScript>().Play("Honk");
        bubble.GetComponent<BubbleTalk>().Yell();
        GetComponent<MouseCursorCar>().UpdateState();
        // If the guy already touches this car, the order is taken now, since no new collision
        // event arrives.
        if (guy.GetComponent<GuyCollider>().isTouching(gameObject))
            guy.GetComponent<GuyCollider>().UpdateCollision(gameObject);
    }

    public void StartToThink() {
        bubble.GetComponent<BubbleTalk>().Think();
    }

    /// <summary>
    /// Clears flags and numbers but doesn't add the car to the Clock's spawn pool.
    /// </summary>
    public void WantToPark() {
        carClock = 0;
        myOrder = 0;
        guysOrder = 0;
        canOrder = false;
        canEat = false;
        canApologize = false;
        checkingMeal = false;
    }

    // Update is called once per frame
    void Update() {

    }
}
