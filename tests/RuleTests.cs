/*
 * Checks rules that span several steps: a wrong bag being refused and handed back, the score after
 * a loss, repeat plays of sounds, wrapping of Clock slots, the yelling bubble's scale, and how
 * many cars may wait at once. Most tests enter the floor with ToFloor and wait with Until on
 * Hand() or on Goods(), which reads the Losses text.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class RuleTests : Game {

    // A bag for another car is refused and handed back; after losses the right bag still pays,
    // and the score counts the goods left: 1 + goods - 5.
    [Fact]
    public void AWrongBagIsRefusedAndHandedBackAndTheScoreCountsTheGoods() {
        ToFloor();
        GameObject first = Yelling();
        string firstBag = Regex.Match(Order(first), @"# \d+").Value;
        // The first ticket goes to the diner, and the first car is then left to sulk, so the bag
        // Cook makes later carries the first car's number.
        Run("click 0 -5");
        Until(() => Hand() == 0);
        // Clicking 0 0 only moves the courier; the wait lasts until the first car leaves with a
        // loss and Goods reads 4.
        Run("click 0 0");
        Until(() => Goods() == "4");
        GameObject second = Yelling();
        Order(second);
        Cook();
        string refused = Run("click " + At(second)) + Until(() => Hand() == 0) + Run("wait 60");
        // bubbleState=4 marks the refusal; clicking the car again puts the bag back in hand, and
        // it still shows the first number.
        Assert.Contains(second.name + "/BubbleSheet bubbleState=4", refused);
        Run("click " + At(second), "wait 1");
        Assert.Equal(2, Hand());
        Assert.Equal(firstBag, GameObject.Find("BagText").GetComponent<UnityEngine.UI.Text>().text);

        Run("click 5 -5");
        Until(() => Hand() == 0);
        // After the wrong bag is trashed, the bag cursor over the diner shows that the second
        // car's bag is ready.
        Assert.Contains("cursor bag", Run("hover 0 -5"));
        Cook();
        string paid = Run("click " + At(second)) + Until(() => Hand() == 0) + Run("wait 60");
        // With Goods at 4, the expected score is 1 + 4 - 5 = $0.00.
        Assert.Contains($"text Courier/Score: ${1 + float.Parse(Goods()) - 5:F2}", paid);
    }

    [Fact]
    public void BagGreaseAndHonkWaitForTheirClipOthersRestart() {
        SoundScript sound = GameObject.Find("AudioMan").GetComponent<SoundScript>();
        string heard = Seen(() => {
            foreach (string effect in new[] { "Bag", "Grease", "Honk", "Roll", "Horn" }) {
                sound.Play(effect);
                sound.Play(effect);
            }
        });
        // Bag, Grease and Honk are heard once for two plays, Roll is heard twice, and the unknown
        // Horn prints Sound Not Found both times.
        Assert.Equal("sound Bag\nsound Grease\nsound Honk\nsound Roll\nsound Roll\nSound Not Found\nSound Not Found\n", heard);
    }

    // Slots are taken at or behind the current tick, wrapping round to the last one.
    [Fact]
    public void AngerSlotsWrapRoundUntilAllAreTaken() {
        ToFloor();
        Clock clock = GameObject.Find("Diner").GetComponent<Clock>();
        GameObject car = GameObject.Find("BadCarR0");
        // AddMe is called clkInterval times for the same car; every slot must differ.
        int[] slots = Enumerable.Range(0, clock.clkInterval).Select(_ => clock.AddMe(car)).ToArray();
        Assert.Equal(clock.clkInterval, slots.Distinct().Count());
        // The second slot is one behind the first and wraps from 0 to clkInterval - 1.
        Assert.Equal((slots[0] + clock.clkInterval - 1) % clock.clkInterval, slots[1]);
    }

    [Fact]
    public void AYellingBubbleGrowsToItsLimitAndShrinksBackToOne() {
        ToFloor();
        Transform bubble = Yelling().transform.Find("BubbleSheet");
        var sizes = new List<float>();
        Watch(600, () => sizes.Add(bubble.localScale.x));
        // Over 600 frames the scale peaks just above 1.25, falls back to about 1, and is growing
        // again by the last frame.
        Assert.InRange(sizes.Max(), 1.25f, 1.252f);
        Assert.InRange(sizes.Min(), 0.998f, 1f);
        Assert.True(sizes[^1] > sizes.Min() + 0.05f);
    }

    // One car at a time until a car leaves; then two may wait at once.
    [Fact]
    public void MoreCarsMayComeOnceACarHasLeft() {
        ToFloor();
        int Waiting() => Engine.objects.Count(o => o.GetComponent<FeedMe>() is FeedMe feed && feed.readCanOrder());
        int most = 0;
        // Tracks the most cars waiting at once until the first loss; that count must be 1, and
        // afterward two cars may wait together.
        Until(() => {
            most = Math.Max(most, Waiting());
            return Goods() == "4";
        });
        Assert.Equal(1, most);
        Until(() => Waiting() == 2);
        Assert.Equal(2, Waiting());
    }
}
