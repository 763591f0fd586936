/*
 * Sends collision and pocket events into the loaded scene and checks the state they leave behind:
 * points, score and coins, sounds in the trace, banners, tray slots, table turns and cushion
 * droops. Each test sets static and scene fields such as MainScript.gameCondition,
 * MainScript.level or flags on mSC. It then fires one event through Program.Pot, Program.Hit or
 * SendMessage and asserts the immediate effects. Finally it advances frames with Program.Steps to
 * check what follows later, such as a banner hiding or a table turn finishing.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CollisionTests : SceneTest
{
    [Fact]
    public void PotInPlayScoresAndRecyclesTheBall()
    {
        MainScript.gameCondition = 2;
        mSC.isPlaying = true;
        // With gameCondition 2 and isPlaying on, this is the in-play case: one pot adds one each
        // to the player's points, playerScored, the score and the coin balance, and sets
        // firstTwoTimer to 100.
        Program.Pot(Ball(0), "hole1");
        Assert.Equal(1, mSC.points[0]);
        Assert.Equal(1, mSC.playerScored);
        Assert.Equal(1, MainScript.score);
        Assert.Equal(1, MainScript.coinBalance);
        Assert.Equal(1, MainScript.predator.adjustStep);
        Assert.Equal(100f, mSC.firstTwoTimer);
        // Each .* stops at a line end, so the three sounds must be on consecutive trace lines in
        // this order.
        Assert.Matches("sound: pocket.*\nsound: typeBot.*\nsound: typing", trace.ToString());
        Assert.False(mSC.cueRB.GetComponent<Renderer>().enabled);
        Assert.True(mSC.getPoint_UI.activeSelf);
        // Within eleven steps the point banner is gone, the cue ball is drawn again and ball 0 is
        // back at a height of 1.
        Program.Steps(11);
        Assert.False(mSC.getPoint_UI.activeSelf);
        Assert.True(mSC.cueRB.GetComponent<Renderer>().enabled);
        Assert.Equal(1f, Ball(0).transform.position.y);
    }

    [Fact]
    public void PotOutOfPlayShowsTheTitleThenStartsPlay()
    {
        MainScript.gameCondition = 2;
        // isPlaying is left false here, so the same condition and pocket show the title instead of
        // scoring, and gameCondition, score and firstTwoTimer all end at 0.
        Program.Pot(Ball(0), "hole4");
        GameObject title = mSC.gameTitle.transform.GetChild(0).gameObject;
        Assert.True(title.activeSelf);
        Assert.Equal(0, MainScript.gameCondition);
        Assert.Equal(0, MainScript.score);
        Assert.Equal(0f, mSC.firstTwoTimer);
        Program.Steps(11);
        Assert.False(title.activeSelf);
        Assert.True(mSC.isPlaying);
    }

    [Fact]
    public void PotInAnotherConditionScoresTheWhiteBallAndBringsABallBack()
    {
        // gameCondition is not set here, so the pot sets whiteBallScored and goAhead and plays
        // ballGoIn instead of pocket.
        mSC.isPlaying = true;
        // Ball 3 is switched off first so the pot can be seen bringing it back, at a scale of 1.
        Ball(3).gameObject.SetActive(false);
        Program.Pot(Ball(0), "hole4");
        Assert.True(MainScript.whiteBallScored && MainScript.goAhead);
        Assert.Equal(1, mSC.points[0]);
        Assert.Contains("sound: ballGoIn at", trace.ToString());
        Assert.True(mSC.goalBanner.activeSelf);
        Assert.True(Ball(3).gameObject.activeSelf);
        Assert.Equal(1f, Ball(3).transform.localScale.x);
        Program.Steps(11);
        Assert.False(mSC.goalBanner.activeSelf);
        Assert.Equal(1f, Ball(0).transform.position.y);
    }

    [Fact]
    public void BigBallPotEarnsATokenAndPassesTheTurn()
    {
        // With predatorAndBigBall on and bounceLoCo at 3, the same pot earns a big-ball token
        // instead of a point and brings ball 3 back at scale 2.
        mSC.predatorAndBigBall = true;
        MainScript.bounceLoCo = 3;
        Ball(3).gameObject.SetActive(false);
        Program.Pot(Ball(0), "hole4");
        Assert.True(mSC.bigTokenEarned[0]);
        Assert.Equal(0, mSC.points[0]);
        Assert.Contains("sound: ballGoInOrange", trace.ToString());
        Assert.Equal(2f, Ball(3).transform.localScale.x);
        // Within eleven steps the token is cleared and the turn has passed from player 0 to player
        // 1.
        Program.Steps(11);
        Assert.False(mSC.bigTokenEarned[0]);
        Assert.Equal(1, mSC.curPlayerIndex);
    }

    [Fact]
    public void FloorRacksTheHitBallStopsSoundsAndSinksTheBall()
    {
        // On level 1 a floor hit racks ball hitted_ball_no (2 here): it is placed 0.02 above the
        // first pocket position.
        MainScript.level = 1;
        mSC.hitted_ball_no = 2;
        // inType is started so the test can see the floor hit stop it.
        mSC.inType.Play();
        Vector3 start = Ball(0).transform.position;
        Program.Hit(Ball(0), "Floor");
        Assert.Equal(MainScript.pocketPositions[0] + new Vector3(0f, 0.02f, 0f), Ball(2).transform.localPosition);
        Assert.False(mSC.inType.isPlaying);
        Assert.Matches("sound: noBallGo.*\nsound: conLos", trace.ToString());
        Assert.True(TableRotateOrDimen.nextTurn);
        // One step later ball 0 has dropped by 5.6 and stays active, unlike the level 0 case
        // below.
        Program.Steps(1);
        Assert.Equal(start.y - 5.6f, Ball(0).transform.position.y, 4);
        Assert.True(Ball(0).gameObject.activeSelf);
    }

    [Fact]
    public void FloorOnLevel0RemovesTheBallAndOnLevel3StopsTheWatch()
    {
        // level is not set here, so this is the level 0 case: typeHit plays, and ball 0 is
        // switched off after one step.
        Program.Hit(Ball(0), "Floor");
        Assert.Contains("sound: typeHit", trace.ToString());
        Program.Steps(1);
        Assert.False(Ball(0).gameObject.activeSelf);

        MainScript.level = 3;
        Program.Steps(20);
        Program.Hit(Ball(1), "Floor");
        Program.Steps(20);
        Assert.Equal("0:02", mSC.clockObject.GetComponent<Text>().text);
        Assert.Equal(-360f, mSC.clockObject.GetComponent<ClockStopWatch>().pauseStart);
    }

    [Fact]
    public void MissTurnsTheTable()
    {
        // With both bdots and bs at 1, the miss gives a quarter turn: rotating after two steps,
        // refusing another turn while it runs, and at 90 degrees of y after eight steps.
        GlobalBotData.curRoom.bdots = GlobalBotData.curRoom.bs = 1;
        Program.Hit(Ball(0), "Floor");
        Program.Steps(2);
        Assert.True(mSC.isTableRotating);
        Assert.False(mSC.tween.canRotate(mSC.tween.gameObject));
        Program.Steps(6);
        Assert.False(mSC.isTableRotating);
        Assert.Equal(90f, mSC.tween.transform.localEulerAngles.y, 3);
        Assert.True(mSC.tween.canRotate(mSC.tween.gameObject));
    }

    [Fact]
    public void TheRoomDecidesTheHalfTurn()
    {
        // With the room untouched, the miss asks for a half turn, which reaches 180 degrees within
        // ten steps.
        Program.Hit(Ball(0), "Floor");
        Assert.True(TableRotateOrDimen.nextTurn2);
        Program.Steps(10);
        Assert.Equal(180f, mSC.tween.transform.localEulerAngles.y, 3);
        // bdots alone at 1 still leaves nextTurn2 on, unlike MissTurnsTheTable, which also sets
        // bs; level 1 switches nextTurn2 off.
        GlobalBotData.curRoom.bdots = 1;
        Program.Hit(Ball(1), "Floor");
        Assert.True(TableRotateOrDimen.nextTurn2);
        MainScript.level = 1;
        Program.Hit(Ball(2), "Floor");
        Assert.False(TableRotateOrDimen.nextTurn2);
    }

    [Fact]
    public void RackedBallsJumpTraySlots()
    {
        MainScript.level = 1;
        var slots = new int[15];
        for (int i = 0; i < slots.Length; i++)
        {
            mSC.hitted_ball_no = i;
            Program.Hit(Ball(i), "Floor");
            slots[i] = Ball(i).old_number;
        }
        // Ball 0 reads 0. The numbers run 9 and 10, jump to 14 and 15, go back to 11 through 13,
        // then go on from 16 to 22, leaving 23 as the next number.
        Assert.Equal(new[] { 0, 9, 10, 14, 15, 11, 12, 13, 16, 17, 18, 19, 20, 21, 22 }, slots);
        Assert.Equal(23, mSC.old_end_ball_no);
    }

    [Fact]
    public void PredatorPassesBackWrappingToTheLastPlayerAndTheBigBallRises()
    {
        // A miss under predatorAndBigBall sets predator.ball to 1 and end_ball_no to 0, and within
        // four steps the big ball rB rises by 1.
        mSC.predatorAndBigBall = true;
        float y = mSC.rB.transform.position.y;
        Program.Hit(Ball(0), "Floor");
        Assert.Equal(1, MainScript.predator.ball);
        Assert.Equal(0, MainScript.end_ball_no);
        Program.Steps(4);
        Assert.Equal(y + 1f, mSC.rB.transform.position.y, 4);
    }

    [Fact]
    public void FastBallSometimesSoundsAndDroopsATiltedCushion()
    {
        // Seeding Random with 3 makes the twenty hits repeat the same draws on every run.
        UnityEngine.Random.InitState(3);
        Transform cushion = GameObject.Find("DiCushion1").transform;
        Ball(0).GetComponent<Rigidbody>().velocity = new Vector3(8f, 0f, 0f);
        for (int i = 0; i < 20; i++)
            Program.Hit(Ball(0), cushion.name);
        // Between 1 and 19 matching strike lines means the sound plays on some of the fast hits
        // but not on all of them.
        Assert.InRange(Regex.Matches(trace.ToString(), @"sound: strike\d at 0\.1\n").Count, 1, 19);
        Program.Steps(1);
        Assert.True(cushion.localPosition.y < 0f);
        Program.Steps(10);
        Assert.Equal(0f, cushion.localPosition.y);
    }

    [Fact]
    public void OnlyTiltedDiCushionsOfAStillTableDroop()
    {
        // Hits ball 0 against the named cushion, waits one step and returns the cushion's local
        // height; 0 means it did not droop.
        float Droop(string cushion)
        {
            Program.Hit(Ball(0), cushion);
            Program.Steps(1);
            return GameObject.Find(cushion).transform.localPosition.y;
        }
        // DiCushion0 stays level, and DiCushion2 stays level while settingUp or isTableRotating is
        // on, drooping once both are off.
        Assert.Equal(0f, Droop("DiCushion0"));
        mSC.settingUp = true;
        Assert.Equal(0f, Droop("DiCushion2"));
        mSC.settingUp = false;
        mSC.isTableRotating = true;
        Assert.Equal(0f, Droop("DiCushion2"));
        mSC.isTableRotating = false;
        Assert.True(Droop("DiCushion2") < 0f);
    }

    [Fact]
    public void InnerMeshFollowsAndRollsByTheDistanceMoved()
    {
        Transform ball = Ball(0).transform;
        // A 2-unit move along z brings the first child to the ball's position and turns the
        // grandchild 2 degrees about x.
        ball.position += new Vector3(0f, 0f, 2f);
        Program.Steps(1);
        Assert.Equal(ball.position, ball.GetChild(0).position);
        Assert.Equal(2f, ball.GetChild(0).GetChild(0).localEulerAngles.x, 3);
    }

    [Fact]
    public void CueBallHandsWhatItTouchesToSusHOnlyWhileTheTableTurns()
    {
        // The same touch from ball 6 is sent twice; only the one sent during a table turn sets
        // hitted_ball_no.
        var touch = new Collision(Ball(6).gameObject);
        mSC.cueBallGO.SendMessage("OnCollisionEnter", touch);
        Assert.Equal(0, mSC.hitted_ball_no);
        mSC.isTableRotating = true;
        mSC.cueBallGO.SendMessage("OnCollisionEnter", touch);
        Assert.Equal(6, mSC.hitted_ball_no);
    }

    [Fact]
    public void PocketForceTakesTheEnteringBallUnlessTesting()
    {
        GameObject hole = GameObject.Find("hole2");
        // With testing on, the pocket leaves targetRB null; with it off, the same entry stores
        // ball 1's Rigidbody.
        mSC.testing = true;
        hole.SendMessage("OnTriggerEnter", Ball(1).GetComponent<Collider>());
        Assert.Null(Field<Rigidbody>(hole.GetComponent<EachHolesForce>(), "targetRB"));
        mSC.testing = false;
        hole.SendMessage("OnTriggerEnter", Ball(1).GetComponent<Collider>());
        Assert.Same(Ball(1).GetComponent<Rigidbody>(), Field<Rigidbody>(hole.GetComponent<EachHolesForce>(), "targetRB"));
    }

    [Fact]
    public void BondingBreakingSwallowsOnePocketSound()
    {
        mSC.bondingBreaking = true;
        Program.Hit(Ball(0), "hole4");
        Assert.DoesNotContain("sound: pocket", trace.ToString());
        Assert.False(mSC.bondingBreaking);
        // The trace still holds the first hit's lines, so this check can only pass on the second
        // hit's pocket sound.
        Program.Hit(Ball(1), "hole4");
        Assert.Contains("sound: pocket", trace.ToString());
    }

    [Fact]
    public void CoinsStopAtScore15OnLevel0()
    {
        MainScript.gameCondition = 2;
        mSC.isPlaying = true;
        // Two pots from 13 bring the score to 15 but the coin balance only to 1, so one of the two
        // pots earns no coin.
        MainScript.score = 13;
        Program.Hit(Ball(0), "hole4");
        Program.Hit(Ball(1), "hole4");
        Assert.Equal(15, MainScript.score);
        Assert.Equal(1, MainScript.coinBalance);
    }
}
