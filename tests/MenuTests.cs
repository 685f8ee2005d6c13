/*
 * Checks the menu scene as the Game constructor leaves it, pressing buttons and moving sliders
 * through Host, then reading the printed trace or object state. Timing matters: Play and Quit are
 * pressed only after 60 frames, once the fade-in is over, and their results are read after 50
 * more.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Game {

    [Fact]
    public void TitleIsHiddenOnceTheFadeEnds() {
        // The title must stay visible for 45 frames and be hidden within the next 5.
        Assert.DoesNotContain("Title hidden", Run("press Title", "wait 45"));
        Assert.Contains("Title hidden", Run("wait 5"));
    }

    [Fact]
    public void FactsStepThroughAllTenAndWrap() {
        // Eleven presses give eleven FactText lines, because each new fact differs from the one
        // shown and Text prints only on change.
        string[] facts = Run(Enumerable.Repeat("press Facts", 11).ToArray()).Split('\n').Where(l => l.StartsWith("text FactText: ")).ToArray();
        Assert.Equal(10, facts.Take(10).Distinct().Count());
        Assert.StartsWith("text FactText: > 66.9% Of Households", facts[9]);
        // The eleventh fact equals the first, which shows the list wraps after ten.
        Assert.Equal(facts[0], facts[10]);
    }

    [Fact]
    public void VolumeSetsTheEffectsAndRollToATenth() {
        Run("slide Volume 0.5");
        foreach (string effect in new[] { "Bag", "Bike", "Car", "Create", "Fire", "Honk" })
            Assert.Equal(0.5f, GameObject.Find(effect).GetComponent<AudioSource>().volume);
        // Roll is set to a tenth of the slider value, 0.5 → 0.05, checked to five places.
        Assert.Equal(0.05, GameObject.Find("Roll").GetComponent<AudioSource>().volume, 5);
    }

    [Fact]
    public void TutorialShowsPage4bOnAScaledCanvas() {
        string shown = Run("press Tutorial");
        Assert.Contains("Tutorial4a hidden", shown);
        Assert.Contains("Tutorial4b shown", shown);
        // The canvas scale factor must be 2.5 rather than its default of 1.
        Assert.Equal(2.5f, GameObject.Find("Canvas").GetComponent<CanvasScaler>().scaleFactor);
    }

    [Fact]
    public void PlayFadesToTheFloorKeepingTheMusicBackReloadsAndQuitQuits() {
        Run("wait 60", "press Play");
        // The menu car's sound is turned off as soon as Play is pressed, before the scene changes.
        Assert.False(GameObject.Find("MenuCar").GetComponent<AudioSource>().enabled);
        string played = Run("wait 50");
        Assert.Contains("scene GameFloor", played);
        Assert.InRange(GameObject.Find("JukeBox").GetComponent<AudioSource>().volume, 0.4f, 0.6f);

        // Host.Start returns to the menu, so Back and Quit can be tried in the same test.
        Host.Start();
        Assert.Contains("scene Menu", Run("press Back"));
        Assert.Contains("quit", Run("wait 60", "press Quit", "wait 50"));
        Assert.True(Engine.quit);
    }

    [Fact]
    public void MenuCarShakesAtAngerTenAndNowAndThenHonks() {
        Transform car = GameObject.Find("MenuCar").GetComponent<Transform>();
        float most = 0;
        // Over 3000 frames the car's largest |x| must lie between 0.5 and 1, and the MenuCar sound
        // must play at least once.
        string heard = Watch(3000, () => most = Math.Max(most, Math.Abs(car.position.x)));
        Assert.InRange(most, 0.5f, 1f);
        Assert.Contains("sound MenuCar", heard);
    }
}
