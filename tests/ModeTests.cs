/*
 * Plays time-trial and matrix mode in the loaded scene and checks what they show. The time-trial
 * tests switch mode in the constructor and step once. Each then starts the clock with OnBallHit
 * and drops balls by sending OnTriggerEnter to a hole. It advances time with Seconds before
 * reading the multiplier text. The matrix test flips the ball-number toggle under different shot
 * states and checks the numbers' parent after a step.
 */
using UnityEngine;
using Xunit;

public class TimeTrialTests : SceneTest
{
    private string Multiplier => mSC.mGUI.txtTimeTrialScoreMultiplier.text;
    private GameObject Panel => mSC.mGUI.grpTimeTrialScoreMultiplier;

    public TimeTrialTests()
    {
        mSC.modeType = MODE_TYPE.TIME_TRIAL;
        Program.Steps(1);
    }

    /// <summary>
    /// Runs count steps with 1f as Program.Steps' second argument; the 240 limit below is passed
    /// after 241 of them.
    /// </summary>
    private static void Seconds(int count) => Program.Steps(count, 1f);

    /// <summary>
    /// Drops a ball into a pocket by sending OnTriggerEnter with its collider, into hole1 by
    /// default.
    /// </summary>
    private static void Pocket(GameObject ball, string hole = "hole1") =>
        GameObject.Find(hole).SendMessage("OnTriggerEnter", ball.GetComponent<Collider>());

    [Fact]
    public void FirstHitStartsTheClockAndShowsTheMultiplier()
    {
        Assert.False(Panel.activeSelf);
        TimeTrialMode.instance.OnBallHit();
        Assert.True(Panel.activeSelf);
        Seconds(10);
        // X130 after ten seconds with no pots is the baseline the other checks compare with.
        Assert.Equal("Score X130", Multiplier);
    }

    [Fact]
    public void BackToBackPotsRaiseTheMultiplierUpTo4()
    {
        TimeTrialMode.instance.OnBallHit();
        // Three cue-ball pots give X160 after the same ten seconds, and seven more, ten in all,
        // reach X300.
        for (int i = 0; i < 3; i++)
            Pocket(mSC.cueBallGO);
        Seconds(10);
        Assert.Equal("Score X160", Multiplier);
        for (int i = 0; i < 7; i++)
            Pocket(mSC.cueBallGO);
        Seconds(1);
        Assert.Equal("Score X300", Multiplier);
    }

    [Fact]
    public void TheGameIsLostOnTheFirstWholeSecondPast240()
    {
        mSC.isPlaying = true;
        TimeTrialMode.instance.OnBallHit();
        Seconds(240);
        Assert.True(mSC.isPlaying);
        Seconds(1);
        Assert.False(mSC.isPlaying);
        Assert.True(Field<bool>(mSC, "bGameComplete"));
    }

    [Theory]
    [InlineData(GAME_MODE.EIGHT_BALL, 15, 0)]
    [InlineData(GAME_MODE.CARROM, 9, 1)]
    public void EachFullRackOfCountedBallsExtendsTheStreak(GAME_MODE game, int rack, int notCounted)
    {
        mSC.gameMode = game;
        mSC.uncountedBallName = "Ball1";
        TimeTrialMode.instance.OnBallHit();
        Pocket(mSC.cueBallGO);
        // rack pots of ball notCounted and rack-1 pots of ball 5 leave X130, and the rack-th pot
        // of ball 5 lifts it to X140; that is 15 pots for 8-ball and 9 for carrom.
        for (int i = 0; i < rack; i++)
            Pocket(Ball(notCounted).gameObject);
        for (int i = 1; i < rack; i++)
            Pocket(Ball(5).gameObject);
        Seconds(10);
        Assert.Equal("Score X130", Multiplier);
        Pocket(Ball(5).gameObject);
        Seconds(1);
        Assert.Equal("Score X140", Multiplier);
    }

    [Fact]
    public void PanelHidesWhenOnline()
    {
        TimeTrialMode.instance.OnBallHit();
        Seconds(1);
        Assert.True(Panel.activeSelf);
        mSC.bIsOnline = true;
        Seconds(1);
        Assert.False(Panel.activeSelf);
    }

    [Fact]
    public void SoundOnlyPocketsAndUnlistedObjectsHandNothingOn()
    {
        // A pot into a sound-only hole and a pot of cueRB leave currentRackNum at 0, while ball 3
        // into hole1 raises it to 1.
        GameObject.Find("hole2").GetComponent<HolesTrigger>().onlyForSound = true;
        Pocket(Ball(3).gameObject, "hole2");
        Pocket(mSC.cueRB.gameObject);
        Assert.Equal(0, Field<int>(TimeTrialMode.instance, "currentRackNum"));
        Pocket(Ball(3).gameObject);
        Assert.Equal(1, Field<int>(TimeTrialMode.instance, "currentRackNum"));
    }
}

public class MatrixTests : SceneTest
{
    [Fact]
    public void BallNumbersFollowTheToggleOnlyBetweenShots()
    {
        mSC.modeType = MODE_TYPE.MATRIX;
        GameObject numbers = mSC.matrixBallNumsParent;
        MatrixMode.instance.MatrixBallNumBtnPointer(false);
        Program.Steps(1);
        Assert.False(numbers.activeSelf);
        // A toggle set while balls move, or before bShotOver, leaves the numbers hidden; set after
        // bShotOver, it shows them one step later.
        mSC.bBallsMoving = true;
        MatrixMode.instance.MatrixBallNumBtnPointer(true);
        mSC.bBallsMoving = false;
        mSC.bShotOver = false;
        MatrixMode.instance.MatrixBallNumBtnPointer(true);
        Program.Steps(1);
        Assert.False(numbers.activeSelf);
        mSC.bShotOver = true;
        MatrixMode.instance.MatrixBallNumBtnPointer(true);
        Program.Steps(1);
        Assert.True(numbers.activeSelf);
    }
}
