/*
 * Runs the diner's timing from FixedUpdate. gClock loops through clkInterval slots, and a car
 * registered in a slot with AddMe gets one MoreAnger each time the clock passes it. Orders wait in
 * toCook, move to cooked one at a time every cookInterval + 1 steps, and are taken with grabBag.
 * Every 100 ticks a car may be spawned from the carCreate pool, capped by maxCars, which grows as
 * cars leave.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Clock : MonoBehaviour {

    public int startingDifficulty = 50;
    public int startMaxCars = 1;
    public int clkInterval = 250;
    public int cookInterval = 150;
    public GameObject guy;
    public GameObject AudioMan;

    private int maxCars;
    private int scalingDifficulty;
    private int currCars;

    private int gClock;
    private int cClock;
    private GameObject[] carClocks;

    /// <summary>
    /// Cars waiting to be spawned; birthCar removes the one it picks, and FeedMe.WantToPark adds it
    /// back.
    /// </summary>
    private List<GameObject> carCreate;

    private Queue<int> toCook;
    private Queue<int> cooked;

    private GameObject bubble;
    private bool bagReady;

    private GameObject chimney;
    private bool smoking;

    void Awake() {
        carCreate = new List<GameObject>();
        toCook = new Queue<int>();
        cooked = new Queue<int>();
        // One slot per tick of the loop, so a registered car is poked once every clkInterval
        // physics steps.
        carClocks = new GameObject[clkInterval];

        bubble = gameObject.transform.Find("DinerBubble").gameObject;
        chimney = gameObject.transform.Find("Chimney").gameObject;

        gClock = 0;
        // Starting at cookInterval gives the first order the full cooking time.
        cClock = cookInterval;
        currCars = 0;
        maxCars = startMaxCars;
        smoking = false;
        bagReady = false;
    }

    // Use this for initialization
    void Start() {

    }

    public bool isReady() {
        return bagReady;
    }

    public void AddOrder(int orderNum) {
        toCook.Enqueue(orderNum);
        // The sizzle plays when the kitchen goes from idle to busy, and later orders join
        // silently.
        if (!smoking)
            AudioMan.GetComponent<SoundScript>().Play("Sizzle");
        smoking = true;
        chimney.GetComponent<ChimneyTalk>().SetSmoking(smoking);
    }

    public int grabBag() {
        // Callers check isReady first; Queue.Dequeue throws on an empty queue.
        int bagNum = cooked.Dequeue();
        if (cooked.Count == 0) {
            bagReady = false;
            bubble.GetComponent<DinerBubbleTalk>().ShutUp();
        }
        return bagNum;
    }

    /// <summary>
    /// True when the number is in neither the waiting nor the cooked queue.
    /// </summary>
    public bool isUnique(int test) {
        return !toCook.Contains(test) && !cooked.Contains(test);
    }
    public void AddCarCreate(GameObject me) {
        carCreate.Add(me);
    }

    public void destroyCar() {
        currCars--;
        // scalingDifficulty counts departures; maxCars rises on the 1st, 11th, 21st and later
        // departures, so the first car to leave lifts it from 1 to 2.
        scalingDifficulty++;
        if (scalingDifficulty % 10 == 1)
            maxCars++;
    }

    public int AddMe(GameObject me) {
        // Stepping backward from the tick just processed gives a new car close to a full loop (250
        // steps by default) before its first MoreAnger; wraps from 0 to clkInterval - 1.
        int index = gClock;
        while (carClocks[index] != null) {
            index--;
            if (index < 0)
                index = clkInterval - 1;
        }
        carClocks[index] = me;
        return index;
    }

    public void RemoveMe(int slot) {
        carClocks[slot] = null;
    }

    // Update is called once per frame
    void Update() {
    }

    void birthCar() {
        currCars++;
        // Taking the car out of the pool stops it being spawned twice before WantToPark returns
        // it.
        int index = UnityEngine.Random.Range(0, carCreate.Count);
        carCreate[index].GetComponent<CarMovement>().Arrive();
        carCreate.RemoveAt(index);
    }

    void FixedUpdate() {

        if (toCook.Count > 0) {
            // cClock counts down to 0 while orders wait, and the next step moves one order, so
            // each takes cookInterval + 1 steps, 151 by default.
            if (cClock == 0) {
                cClock = cookInterval;
                cooked.Enqueue(toCook.Dequeue());
                if (!bagReady) {
                    bagReady = true;
                    bubble.GetComponent<DinerBubbleTalk>().Yell();
                    // If the guy already stands in the diner trigger, the pickup runs now, as no
                    // new trigger enter arrives.
                    if (guy.GetComponent<GuyCollider>().isTouching(gameObject))
                        guy.GetComponent<GuyCollider>().UpdateTriggerEnter(gameObject);
                }
                if (toCook.Count == 0) {
                    smoking = false;
                    chimney.GetComponent<ChimneyTalk>().SetSmoking(smoking);
                }
                else {
                    AudioMan.GetComponent<SoundScript>().Play("Sizzle");
                }
            }
            else
                cClock--;
        }

        gClock++;
        if (gClock >= clkInterval)
            gClock = 0;
        if (carClocks[gClock] != null) {
            carClocks[gClock].GetComponent<Jitterbug>().MoreAnger();
        }
        // With clkInterval 250, this passes at ticks 0, 100 and 200, three spawn checks per loop.
        if (gClock % 100 == 0) {
            if (carCreate.Count > 0) {
                // Spawns when no car is out; otherwise, below maxCars, Random.Range(1, 100)
                // returns 1..99, so with difficulty 50 the values 1..49 pass, 49 in 99.
                if (currCars < 1) {
                    birthCar();
                }
                else if (currCars < maxCars&& UnityEngine.Random.Range(1, 100) < (startingDifficulty + scalingDifficulty)) {
                    birthCar();
                }
            }
        }
    }
}
