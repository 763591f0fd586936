/*
 * Checks, in the loaded scene, the console's key, submit and output handling, the snake's trailing
 * segments, a watcher turning toward a target and the cue showcase reset. It also checks two
 * pieces of static data that need no scene. Commands are fed to the console by raising the field's
 * onValueChanged and then sending OnSubmit. The EventTrigger on the field passes OnSubmit on to
 * its Submit entries.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class ConsoleTests : SceneTest
{
    private static ConsoleScript Console => ConsoleScript.instance;
    private static InputField CmdField => GameObject.Find("CmdField").GetComponent<InputField>();
    /// <summary>
    /// Reads the console's private outputStr, where OutputText collects its lines.
    /// </summary>
    private static string Output => Field<string>(Console, "outputStr");

    private static void Submit() => CmdField.gameObject.SendMessage("OnSubmit", new BaseEventData());

    [Fact]
    public void CTogglesTheCheatFlagAndSaysSo()
    {
        // Each C press is read on the next step, and each toggle logs one line.
        EngineHost.Press(KeyCode.C);
        Program.Steps(1);
        Assert.True(Console.bCheatOn);
        EngineHost.Press(KeyCode.C);
        Program.Steps(1);
        Assert.False(Console.bCheatOn);
        Assert.Equal("Cheat animal is Enabled\nCheat animal is Disabled\n", Output);
    }

    [Fact]
    public void ASubmittedCommandRunsButItsEchoIsSkipped()
    {
        // The first submit after a value change empties the field and keeps it focused.
        CmdField.onValueChanged.Invoke("help");
        Submit();
        Assert.Equal("", CmdField.text);
        Assert.True(CmdField.isFocused);
        // Setting text raises no onValueChanged here, so this submit follows the last one with no
        // change between them and leaves the field alone; the submit after it empties it again.
        CmdField.text = "echo";
        Submit();
        Assert.Equal("echo", CmdField.text);
        Submit();
        Assert.Equal("", CmdField.text);
    }

    [Fact]
    public void AValueChangeOrOpeningTheKeyboardStartsTheCountAnew()
    {
        // A value change before each submit makes both submits clear the field, and
        // OnClickConsoleBtn resets the count in the same way.
        CmdField.onValueChanged.Invoke("a");
        Submit();
        CmdField.onValueChanged.Invoke("b");
        Submit();
        Assert.Equal("", CmdField.text);
        CmdField.text = "c";
        Console.OnClickConsoleBtn();
        Submit();
        Assert.Equal("", CmdField.text);
    }

    [Fact]
    public void OutputKeepsItsTailPast5000AndCReplacesIt()
    {
        // A 5000-character line leaves 2500 characters; passing true replaces everything with the
        // new line.
        Console.OutputText(new string('x', 5000));
        Assert.Equal(2500, Output.Length);
        Console.OutputText("only", true);
        Assert.Equal("only\n", Output);
    }
}

public class SnakeLookAtCueTests : SceneTest
{
    [Fact]
    public void SegmentsFollowTheHeadsPoseFrom25SamplesPerSegmentAgo()
    {
        // After the head moves to x 10, segment 0 is still at 0 after 30 steps and at 10 after 45,
        // while segment 1 has not moved.
        var head = UnityEngine.Object.FindObjectOfType<SnakeHead>();
        var segments = Field<List<SnakeBody>>(head, "segments");
        Assert.Equal(20, segments.Count);
        head.transform.position = new Vector3(10f, 0f, 0f);
        Program.Steps(30);
        Assert.Equal(0f, segments[0].transform.position.x);
        Program.Steps(15);
        Assert.Equal(10f, segments[0].transform.position.x, 4);
        Assert.Equal(0f, segments[1].transform.position.x);
    }

    [Fact]
    public void TheWatcherFacesItsMovingTarget()
    {
        // The watcher turns toward the target on each step: toward +x for a target at x 5, toward
        // -z for one at z -5.
        Transform watcher = GameObject.Find("Watcher").transform;
        Transform target = GameObject.Find("LookTarget").transform;
        target.position = new Vector3(5f, 0f, 0f);
        Program.Steps(1);
        Assert.Equal(1f, watcher.forward.x, 4);
        target.position = new Vector3(0f, 0f, -5f);
        Program.Steps(1);
        Assert.Equal(-1f, watcher.forward.z, 4);
    }

    [Fact]
    public void CueShowcaseKeepsOnlyTheInnerZRotation()
    {
        var showcase = UnityEngine.Object.FindObjectOfType<AnimatorCueSelected>();
        Transform inner = showcase.transform.GetChild(0);
        // Disabling and then enabling the showcase zeroes the inner x and y rotation and keeps z
        // at 30.
        inner.localEulerAngles = new Vector3(10f, 20f, 30f);
        showcase.DisableComp();
        Assert.False(showcase.enabled);
        showcase.EnableComp();
        Assert.True(showcase.enabled);
        Assert.Equal(0f, inner.localEulerAngles.x, 4);
        Assert.Equal(0f, inner.localEulerAngles.y, 4);
        Assert.Equal(30f, inner.localEulerAngles.z, 4);
    }
}

public class StaticDataTests
{
    [Fact]
    public void ChallengeLayoutsHaveFixedRowsAndSlot1OnItsArc()
    {
        // Row 8 slot 1 is compared to two decimals, the other entries exactly.
        Vector2[][] rows = ChallengeCrrmArrays.enemyPos;
        Assert.Equal(16, rows.Length);
        Assert.Equal(17.63f, rows[0][0].x);
        Assert.Equal(20.45f, rows[1][15].x);
        Assert.Equal(15.01f, rows[8][1].x, 2);
        Assert.Equal(32.81f, rows[8][1].y, 2);
        Assert.Equal(24.17f, rows[15][15].x);
        Assert.Null(ChallengeCrrmArrays.normalPos);
    }

    [Fact]
    public void RandomSignIsMinusOneOrOne()
    {
        // The distinct values of 100 draws, in order, must be exactly -1 and 1.
        int[] signs = Enumerable.Range(0, 100).Select(_ => EGUtils.GetRandomOneOrMinusOne()).Distinct().OrderBy(v => v).ToArray();
        Assert.Equal(new[] { -1, 1 }, signs);
    }
}
