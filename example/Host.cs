using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The host's part of Unity: builds the three scenes in code with the objects, fields and clip events
// that the scenes' files would hold, and runs the typed commands.
public static class Host {

    private static Control pointed;

    public static void Start() {
        Engine.Reset();
        pointed = null;
        Engine.scenes["Menu"] = Menu;
        Engine.scenes["GameFloor"] = GameFloor;
        Engine.scenes["GameOver"] = GameOver;
        SceneManager.LoadScene("Menu");
        // The first frame loads the Menu, the second starts its scripts.
        Engine.Frame();
        Engine.Frame();
    }

    public static void Run(string line) {
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0)
            return;
        switch (w[0]) {
            case "click":
            case "hover":
                Input.mousePosition = new Vector3(Number(w[1]), Number(w[2]), 0);
                Input.leftClick = w[0] == "click";
                Engine.Frame();
                break;
            case "press":
                Control.Send(Find(w[1]).press);
                Engine.Frame();
                break;
            case "slide":
                Control.Send(Find(w[1]).press, Number(w[2]));
                break;
            case "point":
                if (pointed != null)
                    Control.Send(pointed.exit);
                pointed = Find(w[1]);
                Control.Send(pointed.enter);
                break;
            case "wait":
                for (int n = int.Parse(w[1]); n > 0 && !Engine.quit; n--)
                    Engine.Frame();
                break;
            case "look":
                foreach (GameObject o in Engine.objects.Where(o => o.activeInHierarchy && (w.Length == 1 || o.path.Split('/').Contains(w[1]))))
                    Console.WriteLine(Look(o));
                break;
            default:
                throw new FormatException();
        }
    }

    private static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    private static Control Find(string name) {
        return GameObject.Find(name)?.GetComponent<Control>() ?? throw new FormatException();
    }

    private static string Look(GameObject o) {
        string s = o.path + " " + o.transform.position;
        if (o.GetComponent<Text>() is Text text)
            s += " text \"" + text.text + "\"";
        if (o.GetComponent<Animator>() is Animator anim)
            s += " animator " + string.Join(" ", anim.parameters.Select(p => p.Key + "=" + p.Value)) + (anim.state == null ? "" : " plays " + anim.state);
        if (o.GetComponent<AudioSource>() is AudioSource audio)
            s += $" audio {(audio.isPlaying ? "playing" : "still")} volume {audio.volume:F2} pitch {audio.pitch:F2}";
        if (o.GetComponent<Renderer>() is Renderer paint)
            s += " colour " + string.Join(" ", paint.material.colors.Select(c => c.Key + "=" + c.Value));
        if (o.GetComponent<CanvasScaler>() is CanvasScaler scaler)
            s += " scale " + scaler.scaleFactor;
        if (o.GetComponent<Rigidbody>() is Rigidbody body)
            s += " velocity " + body.velocity;
        return s;
    }

    private static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0) {
        var o = new GameObject(name);
        o.transform.position = new Vector3(x, y, z);
        o.transform.parent = parent?.transform;
        return o;
    }

    private static Collider Box(GameObject o, string tag, float x, float y, float z) {
        o.tag = tag;
        Collider box = o.AddComponent<Collider>();
        box.size = new Vector3(x, y, z);
        return box;
    }

    private static void Music(GameObject o) {
        AudioSource music = o.AddComponent<AudioSource>();
        music.length = 3600;
        music.Play();
    }

    // A button whose press sends these messages to its own scripts; the Menu's canvas swaps the cursor
    // while the pointer is on it.
    private static Control Button(string name, params string[] messages) {
        Control c = Obj(name).AddComponent<Control>();
        foreach (string m in messages)
            c.press.Add((c.gameObject, m, null));
        GameObject canvas = GameObject.Find("Canvas");
        if (canvas != null) {
            c.enter.Add((canvas, "setButton", null));
            c.exit.Add((canvas, "setDefault", null));
        }
        return c;
    }

    // A button that fades to the scene of this choice (0 quits), after its other messages.
    private static Control Fader(string name, GameObject fade, int choice, params string[] messages) {
        Control c = Button(name, messages);
        c.gameObject.AddComponent<button>().canvasF = fade;
        c.press.Add((c.gameObject, "setVal", choice));
        c.press.Add((c.gameObject, "startFading", null));
        return c;
    }

    private static GameObject Fade(bool startsGame) {
        GameObject fade = Obj("FadeCanvas");
        Animator anim = fade.AddComponent<Animator>();
        fade.AddComponent<FadeDriver>();
        if (startsGame)
            anim.On("start", 1, "StartGame");
        anim.On("start", 1, "FadeIn");
        anim.On("fChoice=*", 0, "FadeOut");
        anim.On("fChoice=*", 1, "FadeChoice");
        return fade;
    }

    private static GameObject AudioMan() {
        GameObject man = Obj("AudioMan");
        SoundScript sound = man.AddComponent<SoundScript>();
        foreach (var field in typeof(SoundScript).GetFields().Where(f => f.FieldType == typeof(AudioSource)))
            field.SetValue(sound, Obj(field.Name, man).AddComponent<AudioSource>());
        return man;
    }

    private static void Menu() {
        GameObject canvas = Obj("Canvas");
        canvas.AddComponent<CanvasScaler>();
        canvas.AddComponent<canvasScaler>();
        MouseCursorButton cursors = canvas.AddComponent<MouseCursorButton>();
        cursors.cursorDefault = new Texture2D("default");
        cursors.cursorButton = new Texture2D("button");
        GameObject fade = Fade(false);
        GameObject man = AudioMan();
        GameObject juke = Obj("JukeBox");
        Music(juke);
        juke.AddComponent<DontKillMe>();
        GameObject car = Obj("MenuCar");
        car.AddComponent<Jitterbug>().me = car.transform;
        car.AddComponent<MenuJitters>().AudioMan = man;
        car.AddComponent<AudioSource>();
        GameObject facts = Obj("FactText");
        facts.AddComponent<Text>();
        GameObject page4a = Obj("Tutorial4a"), page4b = Obj("Tutorial4b");
        page4b.SetActive(false);

        Control title = Button("Title");
        GameObject back = Obj("Background");
        Animator backAnim = back.AddComponent<Animator>();
        backAnim.On("choice=true", 1, "HideBackground");
        back.AddComponent<fadeSpeed>().fade = backAnim;
        back.AddComponent<backCanvasDriver>().bigButton = title.gameObject;
        title.press.Add((back, "fadeVar", null));

        Control play = Fader("Play", fade, 2, "Stop", "KillTheTunes");
        play.gameObject.AddComponent<KillTheHonk>().cars = new[] { car };
        play.gameObject.AddComponent<FindAndKill>();
        Fader("Quit", fade, 0);
        Button("Facts", "statWordsChange").gameObject.AddComponent<button>().statText = facts;
        Button("Volume", "EffectsVolume").gameObject.AddComponent<button>().AudioMan = man;
        chooseTutorial tutorial = Button("Tutorial", "doTut").gameObject.AddComponent<chooseTutorial>();
        tutorial.tutorial4a = page4a;
        tutorial.tutorial4b = page4b;
        Button("Back", "loadMenu").gameObject.AddComponent<button>();
    }

    // Seen from above: the guy starts at the middle, the diner and the trash lie below it, and the
    // cars wait off screen at x = 7 (from the right) or -7 (from the left), each in a lane of its own,
    // far enough apart that a car shaking in its lane stays out of the next one.
    private static void GameFloor() {
        GameObject cam = Obj("Camera", null, 0, 10, -2);
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        Box(Obj("Floor", null, 0, -0.5f, 0), "floor", 40, 1, 40);
        GameObject man = AudioMan();
        GameObject fade = Fade(true);
        var note = new Texture2D("note");
        var bag = new Texture2D("bag");
        var plain = new Texture2D("default");

        GameObject marker = Obj("Marker");
        marker.layer = 8;
        marker.AddComponent<Animator>().On("Vanish", 0.5f, "EndSlide");
        marker.AddComponent<ApperanceDriver>();

        GameObject guy = Obj("Guy", null, 0, 0.5f, 0);
        guy.layer = 8;
        Box(guy, "Untagged", 1, 1, 1);
        Rigidbody body = guy.AddComponent<Rigidbody>();
        body.drag = 5;
        ClickingActor actor = guy.AddComponent<ClickingActor>();
        actor.rb = body;
        actor.cam = cam.transform;
        actor.audioMan = man;
        actor.targetObj = marker.transform;
        GuyCollider hands = guy.AddComponent<GuyCollider>();
        hands.anim = guy.AddComponent<Animator>();
        hands.orderT = Slip("Ticket", "OrderText", man);
        hands.orderT.AddComponent<OrderNumTalk>();
        hands.bagT = Slip("Bag", "BagText", man);
        hands.bagT.AddComponent<BagNumTalk>();

        GameObject diner = Obj("Diner", null, 0, 1, -5);
        Box(diner, "diner", 3, 2, 2).isTrigger = true;
        Clock clock = diner.AddComponent<Clock>();
        clock.guy = guy;
        clock.AudioMan = man;
        MouseCursorDiner dinerCursor = diner.AddComponent<MouseCursorDiner>();
        (dinerCursor.cursorDefault, dinerCursor.cursorNote, dinerCursor.cursorBag, dinerCursor.guy) = (plain, note, bag, guy);
        GameObject dinerBubble = Obj("DinerBubble", diner, 0, 3, -5);
        dinerBubble.AddComponent<Animator>();
        dinerBubble.AddComponent<BubbleBounce>();
        dinerBubble.AddComponent<DinerBubbleTalk>();
        GameObject chimney = Obj("Chimney", diner, 1, 3, -5);
        chimney.AddComponent<Animator>();
        chimney.AddComponent<ChimneyTalk>();

        GameObject trash = Obj("Trash", null, 5, 0.5f, -5);
        Box(trash, "trash", 1, 1, 1).isTrigger = true;
        MouseCursorTrash trashCursor = trash.AddComponent<MouseCursorTrash>();
        (trashCursor.cursorDefault, trashCursor.cursorTrash, trashCursor.guy) = (plain, new Texture2D("trash"), guy);

        GameObject courier = Obj("Courier");
        courier.AddComponent<DontKillMe>();
        GameObject score = Obj("Score", courier), losses = Obj("Losses", courier);
        ScoreKeeper keeper = courier.AddComponent<ScoreKeeper>();
        (keeper.scoreT, keeper.loserT) = (score, losses);
        score.AddComponent<Text>().text = "$0.00";
        score.AddComponent<Animator>();
        ScoreTalk talk = score.AddComponent<ScoreTalk>();
        (talk.scoreC, talk.loserC) = (score, losses);
        score.AddComponent<ScoreCounter>();
        losses.AddComponent<Text>().text = "5";
        losses.AddComponent<lossCounter>().canvasF = fade;

        for (int i = 0; i < 8; i++) {
            bool left = i >= 4;
            GameObject car = Obj((left ? "BadCarL" : "BadCarR") + i % 4, null, left ? -7 : 7, 0.75f, 1.5f + 2 * (i % 4) + (left ? 1 : 0));
            Box(car, "car", 2, 1.5f, 0.9f);
            car.AddComponent<Rigidbody>().isKinematic = true;
            car.AddComponent<Animator>().On("inTransit=true", 0.5f, "EndSlide");
            car.AddComponent<Renderer>();
            CarMovement move = car.AddComponent<CarMovement>();
            (move.flipped, move.spdLimit) = (left, 200);
            car.AddComponent<CarAnimDriver>();
            FeedMe feed = car.AddComponent<FeedMe>();
            (feed.clockHolder, feed.guy, feed.scoreT, feed.loserT, feed.AudioMan) = (diner, guy, score, losses, man);
            car.AddComponent<Jitterbug>().me = car.transform;
            car.AddComponent<NewPaint>();
            car.AddComponent<SelectCar>();
            MouseCursorCar carCursor = car.AddComponent<MouseCursorCar>();
            (carCursor.cursorDefault, carCursor.cursorNote, carCursor.cursorBag, carCursor.guy) = (plain, note, bag, guy);
            GameObject sheet = Obj("BubbleSheet", car, car.transform.position.x, 2, car.transform.position.z);
            sheet.AddComponent<Animator>().On("bubbleState=1", 1, "DoneThinking");
            sheet.AddComponent<BubbleBounce>();
            sheet.AddComponent<BubbleTalk>();
            Obj("CarSelect", car, car.transform.position.x, 0.75f, car.transform.position.z).AddComponent<Renderer>();
        }
        Button("Menu", "Menu").gameObject.AddComponent<goToMenu>();
    }

    // The ticket or the bag in the guy's hand, and the text with its number.
    private static GameObject Slip(string name, string textName, GameObject man) {
        GameObject slip = Obj(name);
        slip.AddComponent<Animator>().On("inTransit=true", 0.5f, "EndSlide");
        slip.AddComponent<BagTalk>().audioMan = man;
        GameObject text = Obj(textName, slip);
        text.AddComponent<Text>();
        return text;
    }

    private static void GameOver() {
        GameObject final = Obj("FinalScore");
        final.AddComponent<Text>();
        final.AddComponent<LoadScore>();
        GameObject sad = Obj("SadMusic");
        Music(sad);
        sad.AddComponent<JukeBoxScript>();
        GameObject fade = Fade(false);
        Fader("Menu", fade, 1).press.Insert(0, (sad, "KillSadMusic", null));
        Button("Retry", "loadGame").gameObject.AddComponent<button>();
        Fader("Quit", fade, 0);
    }
}
