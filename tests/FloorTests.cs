using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class FloorTests : Game {

    [Fact]
    public void CursorShowsWhatCanBeDone() {
        // Play is still a menu button at this point, so the hover happens before ToFloor leaves
        // the menu.
        Assert.Contains("cursor button", Run("point Play"));
        ToFloor();
        GameObject car = Yelling();
        Assert.Contains("cursor note", Run("hover " + At(car)));
        Order(car);
        // 0 -5 is the spot Cook clicks and 5 -5 is the spot other tests use to empty the hand;
        // with a ticket in hand they show different cursors.
        Assert.Contains("cursor note", Run("hover 0 -5"));
        Assert.Contains("cursor trash", Run("hover 5 -5"));
    }

    [Fact]
    public void ClickingTheFloorMovesTheCourierThere() {
        ToFloor();
        Transform guy = GameObject.Find("Guy").transform, marker = GameObject.Find("Marker").transform;
        float cameraX = GameObject.Find("Camera").transform.position.x;
        // Both clicks share x = -4 and sit half a unit apart, yet only one Roll sound is expected.
        string moved = Run("click -4 -3", "click -4 -3.5", "wait 150");
        Assert.Single(Regex.Matches(moved, "sound Roll"));
        // The marker's x is checked exactly; the courier only needs to be within one unit of the
        // first click after 150 frames.
        Assert.Equal(0.225f, marker.position.y, 3);
        Assert.Equal(-4f, marker.position.x);
        Assert.InRange(guy.position.x, -5f, -3f);
        Assert.InRange(guy.position.z, -4.5f, -2.5f);
        // The camera is expected to have moved more than one unit toward the courier on the left.
        Assert.True(GameObject.Find("Camera").transform.position.x < cameraX - 1);
    }

    [Fact]
    public void ClickingACarTintsItsOutlineUntilTheFloorIsClicked() {
        ToFloor();
        Material outline = GameObject.Find("BadCarR0").transform.Find("CarSelect").GetComponent<Renderer>().material;
        Run("click 7 1.5");
        // Clicking at 7 1.5 sets the outline tint to half yellow, and a later floor click sets it
        // to fully transparent black.
        Assert.Equal(new Color(0.5f, 0.5f, 0f), outline.colors["_ColorTint"]);
        Run("click -4 -3");
        Assert.Equal(new Color(0f, 0f, 0f, 0f), outline.colors["_ColorTint"]);
    }

    [Fact]
    public void ACarDrivesInNewlyPaintedParksThinksThenYellsAndHonks() {
        // seen keeps the whole trace from entering the floor onward, so arrival, thinking and
        // honking can be compared by their positions in it.
        string seen = ToFloor() + Until(() => Car(f => f.readCanOrder()) != null);
        GameObject car = Car(f => f.readCanOrder());
        Assert.True(car.GetComponent<Renderer>().material.colors.ContainsKey("_Color"));
        // The parked car stands at x = 3 or x = -3, within 0.1.
        Assert.Equal(3f, Math.Abs(car.transform.position.x), 0.1f);
        int arrived = seen.IndexOf(car.name + " inTransit=true"), thought = seen.IndexOf(car.name + "/BubbleSheet bubbleState=1");
        // A low bound of 0 also proves the arrival line exists, since IndexOf returns -1 when it
        // is missing.
        Assert.InRange(arrived, 0, thought);
        Assert.InRange(seen.IndexOf("sound Honk"), thought, seen.IndexOf(car.name + "/BubbleSheet bubbleState=2"));
    }

    [Fact]
    public void ClickingAYellingCarTakesItsOrder() {
        ToFloor();
        string taken = Order(Yelling());
        Assert.Matches(@"text Ticket/OrderText: # \d+", taken);
        Assert.Contains("Guy lHand=1", taken);
    }

    [Fact]
    public void TheDinerCooksTheTicketIntoABagTakenAtOnce() {
        ToFloor();
        // The ticket number is kept so that the cooked bag's text can be matched against it.
        string number = Regex.Match(Order(Yelling()), @"# \d+").Value;
        string cooked = Cook();
        Assert.Contains("sound Sizzle", cooked);
        Assert.Contains("Diner/Chimney smoking=true", cooked);
        Assert.Contains("Diner/DinerBubble bagReady=true", cooked);
        Assert.Contains("text Bag/BagText: " + number, cooked);
        // A hand value of 2 means the bag is held straight after cooking.
        Assert.Equal(2, Hand());
    }

    [Fact]
    public void TheRightBagIsPaidForAndTheCarLeavesForThePool() {
        ToFloor();
        GameObject car = Yelling();
        Order(car);
        Cook();
        // Hovering shows the bag cursor, the click pays, Until waits for an empty hand, and 55
        // more frames give the score text time to print.
        string paid = Run("hover " + At(car), "click " + At(car)) + Until(() => Hand() == 0) + Run("wait 55");
        Assert.Contains("cursor bag", paid);
        Assert.Contains(car.name + "/BubbleSheet bubbleState=5", paid);
        // Score is 1 + goods - 5, so with all 5 goods left it reads 1 + 5 - 5 = $1.00.
        Assert.Contains("text Courier/Score: $1.00", paid);
        // The car gets up to 100 frames to reach state 0; it must then stand at |x| ≥ 7, past the
        // parking spots.
        Assert.Contains(car.name + "/BubbleSheet bubbleState=0", Until(() => car.GetComponent<CarMovement>().GetCarState() == 0, 100));
        Assert.True(Math.Abs(car.transform.position.x) >= 7);
    }

    [Fact]
    public void TheTrashEmptiesTheHand() {
        ToFloor();
        Order(Yelling());
        string thrown = Run("click 5 -5") + Until(() => Hand() == 0);
        Assert.Equal(0, Hand());
        Assert.Contains("Ticket inTransit=true", thrown);
    }

    [Fact]
    public void ACarLeftWaitingShakesHarderEachTickThenDrivesOffSulking() {
        ToFloor();
        GameObject car = Yelling();
        Vector3 spot = car.transform.position;
        // Returns the largest squared distance from the parked spot seen during that many frames.
        float Shake(int frames) {
            float most = 0;
            Watch(frames, () => most = Math.Max(most, (car.transform.position - spot).sqrMagnitude));
            return most;
        }
        // The calls run back to back, covering frames 0–245, 245–495 and 495–745: no movement,
        // then a small shake, then a larger one.
        Assert.Equal(0f, Shake(245));
        Assert.InRange(Shake(250), 0.0001f, 0.03f);
        Assert.InRange(Shake(250), 0.03f, 3f);
        string left = Run("wait 20");
        // Losses starts at 5, so one car driving off leaves it at 4.
        Assert.Contains("text Courier/Losses: 4", left);
        Assert.Contains(car.name + "/BubbleSheet bubbleState=3", left);
    }

    [Fact]
    public void TheFifthLossEndsTheGameAndItsButtonsLeadOn() {
        ToFloor();
        // With no input, cars go unserved until SadMusic appears; Losses reaches 0 and the score
        // ends at 0 + 0 - 5 = $-5.00.
        string ended = Until(() => GameObject.Find("SadMusic") != null, 6000) + Run("wait 50");
        Assert.Contains("text Courier/Losses: 0", ended);
        Assert.Contains("text FinalScore: $-5.00", ended);
        Assert.Null(GameObject.Find("JukeBox"));
        Assert.Contains("scene GameFloor", Run("press Retry"));
        Assert.Contains("scene Menu", Run("press Menu"));

        // A fresh floor repeats the loss to check that Menu fades the SadMusic below 0.85 within
        // 20 frames, before the scene changes 30 frames later.
        ToFloor();
        Until(() => GameObject.Find("SadMusic") != null, 6000);
        Run("wait 60", "press Menu", "wait 20");
        Assert.True(GameObject.Find("SadMusic").GetComponent<AudioSource>().volume < 0.85f);
        Assert.Contains("scene Menu", Run("wait 30"));
    }
}
