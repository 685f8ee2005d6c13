/*
 * Runs one car's order cycle. WantToPark resets it and adds it to the spawn pool, and after
 * parking and thinking, ReadyToOrder lets the guy take an order. TakeOrder hands out a fresh
 * number, and FeedCar receives a bag, whose check through the bubble ends in Success or Failure,
 * with Apologize returning a rejected bag. While waiting, the car holds a Clock anger slot in
 * carClock, and reaching full anger calls Bail, which records a loss and drives away.
 */
using UnityEngine;

public class FeedMe : MonoBehaviour {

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
    /// <summary>
    /// Index of this car's slot in the Clock's anger table, released with RemoveMe.
    /// </summary>
    private int carClock;
    private int myOrder;
    private int guysOrder;

    // Use this for initialization
    void Start() {
        bubble = gameObject.transform.Find("BubbleSheet").gameObject;
    }

    public bool readCanOrder() {
        return canOrder;
    }

    public bool readCanEat() {
        return canEat;
    }

    public bool readCanApologize() {
        return canApologize;
    }

    public bool readCheckingMeal() {
        return checkingMeal;
    }

    public bool correctOrder() {
        return (guysOrder == myOrder);
    }

    public void oneLessCar() {
        clockHolder.GetComponent<Clock>().destroyCar();
    }

    public void Bail() {
        loserT.GetComponent<lossCounter>().addLoss();
        if (canOrder || canApologize) {
            bubble.GetComponent<BubbleTalk>().ShutUp();
            canOrder = false;
            canApologize = false;
        }
        canEat = false;
        checkingMeal = false;
        bubble.GetComponent<BubbleTalk>().Minge();
        GetComponent<MouseCursorCar>().UpdateState();
        // Frees the anger slot so the clock stops poking a car that is leaving.
        clockHolder.GetComponent<Clock>().RemoveMe(carClock);
        GetComponent<CarMovement>().Leave();
    }

    public void Success() {
        checkingMeal = false;
        scoreT.GetComponent<ScoreTalk>().UpdateScore();
        GetComponent<CarMovement>().Leave();
    }

    public int Apologize() {
        canApologize = false;
        canEat = true;
        GetComponent<MouseCursorCar>().UpdateState();
        bubble.GetComponent<BubbleTalk>().ShutUp();
        // The anger slot taken in Failure stays registered until the next FeedCar releases it.
        int ret = guysOrder;
        guysOrder = 0;
        return ret;
    }

    public void Failure() {
        checkingMeal = false;
        canApologize = true;
        GetComponent<MouseCursorCar>().UpdateState();
        // A rejected meal puts the car back on the anger timer while it waits for an apology.
        carClock = clockHolder.GetComponent<Clock>().AddMe(gameObject);
    }

    public void FeedCar(int bagNum) {
        canEat = false;
        canApologize = false;
        checkingMeal = true;
        guysOrder = bagNum;
        GetComponent<MouseCursorCar>().UpdateState();
        // A delivered bag stops the timer and the shaking while the car thinks it over.
        clockHolder.GetComponent<Clock>().RemoveMe(carClock);
        GetComponent<Jitterbug>().NotEvenMad();
        bubble.GetComponent<BubbleTalk>().Think();
    }

    public int TakeOrder() {
        canOrder = false;
        canEat = true;
        GetComponent<MouseCursorCar>().UpdateState();
        // Releases the ReadyToOrder slot and takes a new one, so anger restarts from zero for the
        // wait until the bag arrives.
        clockHolder.GetComponent<Clock>().RemoveMe(carClock);
        GetComponent<Jitterbug>().NotEvenMad();
        bubble.GetComponent<BubbleTalk>().ShutUp();
        carClock = clockHolder.GetComponent<Clock>().AddMe(gameObject);
        // Random.Range with ints excludes the top, so numbers run from 1 to 199999, rerolled while
        // the kitchen queues already hold one.
        do {
            myOrder = UnityEngine.Random.Range(1, 200000);
        } while (!clockHolder.GetComponent<Clock>().isUnique(myOrder));
        return myOrder;
    }

    public void ReadyToOrder() {
        canOrder = true;
        AudioMan.GetComponent<SoundScript>().Play("Honk");
        bubble.GetComponent<BubbleTalk>().Yell();
        carClock = clockHolder.GetComponent<Clock>().AddMe(gameObject);
        GetComponent<MouseCursorCar>().UpdateState();
        // If the guy already touches this car, the order is taken now, since no new collision
        // event arrives.
        if (guy.GetComponent<GuyCollider>().isTouching(gameObject))
            guy.GetComponent<GuyCollider>().UpdateCollision(gameObject);
    }

    public void StartToThink() {
        bubble.GetComponent<BubbleTalk>().Think();
    }

    public void WantToPark() {
        // Returns the car to the spawn pool with every flag and number cleared for its next visit.
        clockHolder.GetComponent<Clock>().AddCarCreate(gameObject);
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
