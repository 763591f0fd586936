// The host's part: builds the scene that Unity would load, switches the stand-in's trace on, steps
// frames and delivers the collisions, triggers and key presses of a short game.
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        MainScript mSC = BuildScene();
        EngineHost.Output = Console.Out;
        UnityEngine.Random.InitState(2);
        Steps(1);
        BallScript[] balls = mSC.box1;

        Console.WriteLine("-- ball 1 is potted in play");
        MainScript.gameCondition = 2;
        mSC.isPlaying = true;
        Pot(balls[0], "hole1");
        Steps(15);

        Console.WriteLine("-- the cue ball touches ball 5 while the table turns; ball 5 then falls to the floor");
        mSC.isTableRotating = true;
        mSC.cueBallGO.SendMessage("OnCollisionEnter", new Collision(balls[4].gameObject));
        MainScript.gameCondition = 0;
        Hit(balls[4], "Floor");
        Steps(10);
        Console.WriteLine($"ball 5 racked at {balls[4].transform.localPosition}, table turned to {mSC.tween.transform.localEulerAngles}");

        Console.WriteLine("-- ball 2 is potted in another game condition: the goal shows and ball 5 is back");
        Pot(balls[1], "hole3");
        Steps(15);

        Console.WriteLine("-- ball 3 strikes a cushion fast");
        balls[2].GetComponent<Rigidbody>().velocity = new Vector3(40f, 0f, 0f);
        for (int i = 0; i < 5; i++)
            Hit(balls[2], "DiCushion1");
        Steps(1);
        Console.WriteLine($"the cushion droops to {GameObject.Find("DiCushion1").transform.localPosition}");
        Steps(10);

        Console.WriteLine("-- the console: C, a typed command, the keyboard's echo, C");
        EngineHost.Press(KeyCode.C);
        Steps(1);
        Console.WriteLine($"cheat on: {ConsoleScript.instance.bCheatOn}");
        GameObject field = GameObject.Find("CmdField");
        field.GetComponent<InputField>().onValueChanged.Invoke("help");
        field.SendMessage("OnSubmit", new BaseEventData());
        field.SendMessage("OnSubmit", new BaseEventData());
        EngineHost.Press(KeyCode.C);
        Steps(1);
        Console.WriteLine($"cheat on: {ConsoleScript.instance.bCheatOn}");

        Console.WriteLine("-- the snake's head and the look-at target move for 5 s");
        Transform head = UnityEngine.Object.FindObjectOfType<SnakeHead>().transform;
        Transform target = GameObject.Find("LookTarget").transform;
        for (int i = 0; i < 50; i++)
        {
            head.position += new Vector3(0.2f, 0f, 0f);
            target.position = new Vector3((float)Math.Sin(i * 0.2), 0f, (float)Math.Cos(i * 0.2)) * 5f;
            Steps(1);
        }
        Console.WriteLine($"snake head at {head.position}, first segment at {UnityEngine.Object.FindObjectOfType<SnakeBody>().transform.position}");
        Console.WriteLine($"the watcher faces {GameObject.Find("Watcher").transform.forward} toward {target.position}");
        Console.WriteLine($"points {string.Join(", ", mSC.points)}, score {MainScript.score}, coins {MainScript.coinBalance}");
    }

    /// <summary>Builds the scene as Unity would load it, with the Inspector's values set.</summary>
    public static MainScript BuildScene()
    {
        var main = new GameObject(MainScript.MSN);
        main.SetActive(false);
        MainScript mSC = main.AddComponent<MainScript>();
        main.AddComponent<AudioSource>();
        mSC.nPlayers = 2;
        mSC.holesUpPointEnterRise = 1f;

        Transform table = new GameObject("Table").transform;
        mSC.tween = table.gameObject.AddComponent<TableRotateOrDimen>();
        Make("Floor", table).tag = "Floor";
        for (int i = 1; i <= 6; i++)
        {
            GameObject hole = Make("hole" + i, table);
            hole.tag = "Holes";
            hole.transform.position = new Vector3(i % 2 * 10f - 5f, 0f, (i - 1) / 2 * 10f - 10f);
            hole.AddComponent<HolesTrigger>();
            hole.AddComponent<EachHolesForce>();
        }
        for (int i = 0; i < 4; i++)
            Make("DiCushion" + i, table).transform.localRotation = Quaternion.Euler(0f, 90f * i, 0f);

        mSC.box1 = new BallScript[15];
        mSC.nameBalls = new string[16];
        mSC.cueBallGO = Make("CueBall");
        mSC.cueBallGO.AddComponent<Rigidbody>();
        mSC.cueBallGO.AddComponent<Collider>();
        mSC.cueBallGO.AddComponent<CueBallScript>();
        mSC.nameBalls[0] = "CueBall";
        for (int i = 0; i < 15; i++)
        {
            GameObject ball = Make("Ball" + (i + 1));
            ball.transform.position = new Vector3(i % 5 * 0.6f, 0.3f, i / 5 * 0.6f + 4f);
            ball.AddComponent<Rigidbody>();
            ball.AddComponent<Collider>();
            ball.AddComponent<MeshRenderer>();
            ball.AddComponent<AudioSource>();
            Make("Rot", Make("Inner", ball.transform).transform);
            mSC.box1[i] = ball.AddComponent<BallScript>();
            mSC.nameBalls[i + 1] = ball.name;
        }

        GameObject cue = Make("Cue");
        mSC.cueRB = cue.AddComponent<Rigidbody>();
        cue.AddComponent<MeshRenderer>();
        cue.AddComponent<Collider>();
        mSC.rB = Make("BigBall").AddComponent<Rigidbody>();

        mSC.pocket_SP = Make("PocketSound").AddComponent<AudioSource>();
        mSC.strikePlayerBall_SP = Make("StrikeSound").AddComponent<AudioSource>();
        mSC.inType = Make("TypeSound").AddComponent<AudioSource>();
        mSC.inType.clip = Clip("typing");
        mSC.uiAS = new AudioSource[9];
        for (int i = 0; i < mSC.uiAS.Length; i++)
            mSC.uiAS[i] = Make("UISound" + i).AddComponent<AudioSource>();
        mSC.pocket_SC = Clip("pocket");
        mSC.type_BOT = Clip("typeBot");
        mSC.type_HIT = Clip("typeHit");
        mSC.ballGoInSound = Clip("ballGoIn");
        mSC.ballGoInSoundOrange = Clip("ballGoInOrange");
        mSC.noBallGo = Clip("noBallGo");
        mSC.con_LOS = Clip("conLos");
        mSC.strikePlayerBalls = new[] { Clip("strike1"), Clip("strike2") };

        mSC.trail = Make("Trail");
        mSC.getPoint_particle = Make("PointParticle");
        mSC.getPoint_particle.AddComponent<ParticleSystem>();
        mSC.getPoint_UI = Make("PointText");
        mSC.gameTitle = Make("GameTitle");
        Make("TitleText", mSC.gameTitle.transform).SetActive(false);
        mSC.goalBanner = Make("GoalBanner");
        mSC.goalBanner.SetActive(false);
        mSC.clockObject = Make("Clock");
        mSC.clockObject.AddComponent<Text>();
        mSC.clockObject.AddComponent<ClockStopWatch>();
        mSC.mGUI = Make("GUI").AddComponent<MainGUI>();
        mSC.mGUI.txtTimeTrialScoreMultiplier = Make("ScoreMultiplierText").AddComponent<Text>();
        mSC.mGUI.grpTimeTrialScoreMultiplier = Make("ScoreMultiplierGroup");
        mSC.matrixBallNumsParent = Make("MatrixBallNums");

        Transform console = Make("Console").transform;
        Make("CmdField", console).AddComponent<InputField>();
        Make("DebugData", console).AddComponent<EditDataInAddress>();
        console.gameObject.AddComponent<ConsoleScript>();

        GameObject segment = Make("Segment");
        segment.AddComponent<SnakeBody>();
        EngineHost.AsPrefab(segment);
        Make("SnakeHead").AddComponent<SnakeHead>().segmentPrefab = segment.transform;

        Make("Watcher").AddComponent<RotateAround>().target = Make("LookTarget");
        GameObject showcase = Make("CueShowcase");
        Make("CueMesh", showcase.transform);
        showcase.AddComponent<AnimatorCueSelected>();

        main.SetActive(true);
        return mSC;
    }

    public static void Steps(int frames, float deltaTime = 0.1f)
    {
        for (int i = 0; i < frames; i++)
            EngineHost.Step(deltaTime);
    }

    /// <summary>Delivers a ball's collision with the named object, as the physics engine would.</summary>
    public static void Hit(BallScript ball, string other) =>
        ball.gameObject.SendMessage("OnCollisionEnter", new Collision(GameObject.Find(other)));

    /// <summary>A ball drops into a pocket: its collision, and the pocket's triggers.</summary>
    public static void Pot(BallScript ball, string hole)
    {
        Hit(ball, hole);
        GameObject.Find(hole).SendMessage("OnTriggerEnter", ball.GetComponent<Collider>());
    }

    private static GameObject Make(string name, Transform parent = null)
    {
        var g = new GameObject(name);
        g.transform.parent = parent;
        return g;
    }

    private static AudioClip Clip(string name) => new AudioClip { name = name };
}
