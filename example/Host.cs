// The example host: it plays the engine's part for the game's scripts. It builds the scenes as the
// editor would hold them, then reads lines from standard input and runs a frame after each.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// All state lives in World, Input and Screen, so the console loop and the tests drive whichever
/// scene was loaded last.
/// </summary>
public static class Host
{
    /// <summary>
    /// The seconds handed to every World.Frame as Time.deltaTime; wait also divides by it to turn
    /// seconds into a frame count.
    /// </summary>
    public const float frameTime = 0.02f;

    /// <summary>
    /// Reading stops when ReadLine returns null at end of input; after each line it prints every
    /// live object with its hidden state, text and velocity.
    /// </summary>
    static void Main()
    {
        startScene("Menu");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            runLine(line);
            Console.WriteLine("scene " + World.scene);
            foreach (GameObject obj in World.objects)
            {
                Text text = obj.GetComponent<Text>();
                Rigidbody body = obj.GetComponent<Rigidbody>();
                Console.WriteLine("  " + obj.name + (obj.activeSelf ? "" : " (hidden)") + (text != null ? " text \"" + text.text + "\"" : "")
                    + (body != null ? " velocity " + body.velocity : ""));
            }
            Console.WriteLine("screen " + Screen.width + "x" + Screen.height + (Screen.fullScreen ? " fullscreen" : " windowed"));
        }
    }

    /// <summary>
    /// The callback must be set before the load, because World.Load calls SceneManager.build at
    /// once; scenes that scripts request later use the same callback.
    /// </summary>
    public static void startScene(string name)
    {
        SceneManager.build = buildScene;
        World.Load(name);
    }

    /// <summary>
    /// Returns the first live object with that name, or null; the ball prefab is never in
    /// World.objects, so only its "(Clone)" copies can be found.
    /// </summary>
    public static GameObject find(string name) => World.objects.Find(o => o.name == name);

    // One line of input, then one frame.
    public static void runLine(string line)
    {
        // Two parts at most, so a name with spaces such as HoopCollider (2) stays whole in rest; a
        // line with no space leaves rest empty.
        string[] words = line.Split(' ', 2);
        string rest = words.Length > 1 ? words[1] : "";
        switch (words[0])
        {
            case "hold":
                // The button is held for N frames, and the line's frame sees it released.
                Input.SetKey(KeyCode.Mouse0, true);
                // With hold 0 no frame runs while the button is held, so the closing frame sees
                // the press and the release together.
                for (int i = 0; i < int.Parse(rest); i++)
                {
                    World.Frame(frameTime);
                }
                Input.SetKey(KeyCode.Mouse0, false);
                break;
            case "key":
                // Both changes happen before the line's one frame, so that frame sees GetKeyDown
                // and GetKeyUp but not GetKey.
                Input.SetKey(Enum.Parse<KeyCode>(rest), true);
                Input.SetKey(Enum.Parse<KeyCode>(rest), false);
                break;
            case "wait":
                // The count starts at 1 because the closing frame is one of them: wait 30 gives
                // 1499 frames here plus one, 1500 in all, and wait 0.02 runs only the closing
                // frame.
                for (int i = 1; i < Math.Round(float.Parse(rest) / frameTime); i++)
                {
                    World.Frame(frameTime);
                }
                break;
            case "enter":
                // The thrown ball is the one object with a BallCollide.
                GameObject thrown = World.objects.Find(o => o.GetComponent<BallCollide>() != null);
                // The arguments are only evaluated when a ball exists; rest must then name a live
                // object with a Collider, or a NullReferenceException follows.
                thrown?.GetComponent<BallCollide>().OnTriggerEnter(find(rest).GetComponent<Collider>());
                break;
            case "click":
                string[] args = rest.Split(' ');
                // Every script on the object that has a public method of that name is called; a
                // third word is converted to the type of the method's first parameter, and without
                // one the method gets no arguments.
                foreach (MonoBehaviour script in find(args[0]).components.OfType<MonoBehaviour>())
                {
                    MethodInfo method = script.GetType().GetMethod(args[1]);
                    method?.Invoke(script, args.Length > 2 ? new[] { Convert.ChangeType(args[2], method.GetParameters()[0].ParameterType) } : null);
                }
                break;
        }
        // A scene requested during this line is loaded at the start of this frame.
        World.Frame(frameTime);
    }

    // The scenes, each public field wired as in the editor.
    static void buildScene(string name)
    {
        // Any other name builds nothing, leaving the scene empty.
        if (name == "Menu")
        {
            add("Play").AddComponent<LoadSceneByButton>();
            GameObject resPanel = add("ResPanel", false);
            resPanel.AddComponent<RadioBtn>();
            add("Settings").AddComponent<SwitchDisplayResolution>().resPanel = resPanel;
        }
        else if (name == "Loading")
        {
            GameObject hint = add("HintText");
            // The Text is on the same object, so HintText's own Text shows the hint.
            hint.AddComponent<TipHintTextShuffle>().displayText = hint.AddComponent<Text>();
            add("Loader").AddComponent<LoadScene>().sceneString = "Game";
        }
        else if (name == "Game")
        {
            GameObject ball = add("SampleBall");
            ThrowBall throwBall = ball.AddComponent<ThrowBall>();
            throwBall.displayPercentText = label("PowerText");
            ball.AddComponent<DropPercent>().sampleBall = ball;
            // The ball prefab is an asset, not one of the scene's live objects.
            GameObject prefab = new GameObject("Ball");
            // Instantiate returns the clone's Rigidbody, copied field by field from this one, so
            // its velocity starts at zero.
            throwBall.ballPrefab = prefab.AddComponent<Rigidbody>();
            prefab.AddComponent<BallCollide>().sampleBall = ball;
            GameObject hoop = add("HoopCollider (2)");
            hoop.AddComponent<Collider>();
            hoop.AddComponent<Points>().displayText = label("ScoreText");
            add("HoopCollider (1)").AddComponent<Collider>();
            add("Panel").AddComponent<Collider>();
            GameObject timer = add("Timer");
            // Components are copied shallowly, so every thrown clone's BallCollide keeps these
            // timer and sampleBall references.
            prefab.GetComponent<BallCollide>().timer = timer;
            TimeLeft timeLeft = timer.AddComponent<TimeLeft>();
            timeLeft.timesUpPanel = add("TimesUpPanel", false);
            timeLeft.NewRecordPanel = add("NewRecordPanel", false);
            timeLeft.pointSource = hoop;
            timeLeft.timerText = label("TimerText");
            timeLeft.pointChecker = label("TotalPointsText");
            timeLeft.sampleBall = ball;
            ToggleEnableBtn pause = add("Pause").AddComponent<ToggleEnableBtn>();
            pause.button = add("AbandonButton", false);
            pause.abandonPanel = add("AbandonPanel", false);
            pause.ball = ball;
            pause.timer = timer;
        }
    }

    /// <summary>
    /// Objects made here join World.objects; hidden ones are skipped by World.Frame until they are
    /// shown.
    /// </summary>
    static GameObject add(string name, bool shown = true)
    {
        GameObject obj = new GameObject(name);
        obj.SetActive(shown);
        World.objects.Add(obj);
        return obj;
    }

    /// <summary>
    /// A new visible object with a Text, for a display that a script writes to.
    /// </summary>
    static Text label(string name) => add(name).AddComponent<Text>();
}
