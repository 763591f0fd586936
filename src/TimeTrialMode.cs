/*
 * Runs the time-trial clock and score multiplier for offline play. The first hit starts a
 * 240-second clock. Once per whole second, the multiplier is rebuilt from the remaining time plus
 * a streak bonus, and the game is lost when time runs out. Pot events grow the streak bonus, and
 * OnBallStand resets the streak count.
 */
using System;
using UnityEngine;

public class TimeTrialMode
{
    internal const int TOTAL_TIME = 240;
    private int currentTime;
    internal float scoreMultiplier { get; private set; }
    private float multiplierCumulative;
    private int backToBackPots;
    private bool timerStarted;
    private int gameStartTime;
    private int currentRackNum;
    private MainScript mSC;
    public static TimeTrialMode instance { get; private set; }

    internal TimeTrialMode(MainScript mSC)
    {
        instance = this;
        this.mSC = mSC;
    }

    internal void TimeTrialUpdate()
    {
        // When online or not yet started, the multiplier panel is hidden instead.
        if (timerStarted && !mSC.bIsOnline)
        {
            // Truncating to whole seconds makes the body below run at most once per second.
            int t = (int)Time.time;
            if (t > currentTime)
            {
                currentTime = t;
                // With no bonus and 10 s elapsed, this gives 0 + (240 - 10) * 0.01 = 2.3, capped
                // at 4.
                scoreMultiplier = (float)Math.Round(multiplierCumulative + (TOTAL_TIME - (currentTime - gameStartTime)) * 0.01f, 1);

                if (scoreMultiplier > 4f)
                    scoreMultiplier = 4f;

                // A multiplier of 2.3 displays as "Score X130".
                int roundedM = (int)Mathf.Round((scoreMultiplier - 1f) * 100f);
                mSC.mGUI.txtTimeTrialScoreMultiplier.text = "Score X" + roundedM.ToString();
                mSC.mGUI.grpTimeTrialScoreMultiplier.SetActive(true);

                // The loss fires on the first whole second after 240 s have elapsed.
                if (currentTime > gameStartTime + TOTAL_TIME)
                {
                    timerStarted = false;
                    mSC.LostGame();
                }
            }
        }
        else if (mSC.mGUI.grpTimeTrialScoreMultiplier.activeInHierarchy)
            mSC.mGUI.grpTimeTrialScoreMultiplier.SetActive(false);
    }

    internal void OnBallStand()
    {
        backToBackPots = 0;
    }

    internal void OnBallHit()
    {
        if (!timerStarted)
        {
            timerStarted = true;
            currentTime = (int)Time.time;
            gameStartTime = currentTime;
            mSC.mGUI.grpTimeTrialScoreMultiplier.SetActive(true);
        }
    }

    internal void OnCueBallEnterHole()
    {
        backToBackPots++;
        // Successive pots in a streak add 0, then 0.1, then 0.2 to the bonus.
        multiplierCumulative += (backToBackPots - 1) * 0.1f;
    }

    internal void OnEnterHolesTrigger(int ballName)
    {
        if (ballName == 0)
            OnCueBallEnterHole();
        else
        {
            // A ball counts only when uncountedBallName is null or differs from that ball's entry.
            // Every 15th counted ball resets the rack count and extends the streak.
            if (mSC.uncountedBallName == null || mSC.uncountedBallName != mSC.nameBalls[ballName])
            {
                currentRackNum++;
                if (currentRackNum >= MainScript.T_POOL_BALLS_COUNT)
                {
                    currentRackNum = 0;
                    backToBackPots++;
                    multiplierCumulative += (backToBackPots - 1) * 0.1f;
                }
            }
        }
    }

    internal void OnEnterHolesTriggerCarrom(int ballName)
    {
        if (ballName != 0)
        {
            // The carrom variant shifts the nameBalls index down by one and uses a rack of 9.
            if (mSC.uncountedBallName == null || mSC.uncountedBallName != mSC.nameBalls[ballName - 1])
            {
                currentRackNum++;
                if (currentRackNum >= 9)
                {
                    currentRackNum = 0;
                    backToBackPots++;
                    multiplierCumulative += (backToBackPots - 1) * 0.1f;
                }
            }
        }
        else
            OnCueBallEnterHole();
    }

    internal void OnGameStart()
    {
        
    }
}
