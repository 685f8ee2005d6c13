using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-in engine is global, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the example's game from the Menu, as a player would, and reads what it prints.
public abstract class Game {
    private readonly StringWriter output = new StringWriter();

    protected Game() {
        Console.SetOut(output);
        Host.Start();
        UnityEngine.Random.InitState(7);
    }

    protected string Seen(Action play) {
        int from = output.GetStringBuilder().Length;
        play();
        return output.ToString().Substring(from);
    }

    protected string Run(params string[] commands) => Seen(() => Array.ForEach(commands, Host.Run));

    // Runs frames until done, or until the limit.
    protected string Until(Func<bool> done, int most = 2000) => Seen(() => {
        for (int n = 0; n < most && !done(); n++)
            Host.Run("wait 1");
    });

    // Runs this many frames, calling each after every one.
    protected string Watch(int frames, Action each) => Until(() => {
        each();
        return false;
    }, frames);

    // Buttons are pressed once the fade-in is over, as a player could.
    protected string ToFloor() => Run("wait 60", "press Play", "wait 60");

    protected static GameObject Car(Func<FeedMe, bool> state) {
        return Engine.objects.FirstOrDefault(o => o.GetComponent<FeedMe>() is FeedMe feed && state(feed));
    }

    protected GameObject Yelling() {
        Until(() => Car(f => f.readCanOrder()) != null);
        return Car(f => f.readCanOrder());
    }

    protected static string At(GameObject o) => FormattableString.Invariant($"{o.transform.position.x} {o.transform.position.z}");
    protected static int Hand() => GameObject.Find("Guy").GetComponent<GuyCollider>().readLHand();
    protected static string Goods() => GameObject.Find("Losses").GetComponent<Text>().text;

    protected string Order(GameObject car) => Run("click " + At(car)) + Until(() => Hand() == 1);
    protected string Cook() => Run("click 0 -5") + Until(() => Hand() == 2);
}
