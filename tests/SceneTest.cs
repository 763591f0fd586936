using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test runs on a new scene, loaded as the example host loads it, with the game's statics reset
/// and the trace taken.
/// </summary>
public abstract class SceneTest
{
    protected readonly MainScript mSC;
    protected readonly StringWriter trace = new StringWriter();

    protected SceneTest()
    {
        EngineHost.Reset();
        MainScript.gameCondition = MainScript.score = MainScript.level = MainScript.coinBalance = 0;
        MainScript.bounceLoCo = MainScript.end_ball_no = 0;
        MainScript.pauseOn = MainScript.whiteBallScored = MainScript.goAhead = false;
        MainScript.predator = new MainScript.Predator();
        TableRotateOrDimen.nextTurn = TableRotateOrDimen.nextTurn2 = false;
        GlobalBotData.curRoom = new GlobalBotData.Room();
        mSC = Program.BuildScene();
        EngineHost.Output = trace;
        Program.Steps(1);
    }

    protected BallScript Ball(int index) => mSC.box1[index];

    protected static T Field<T>(object owner, string name) =>
        (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
}
