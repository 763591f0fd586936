/*
 * Holds matrix-mode state for lives and ball-number display. Of the game hooks, only the
 * ball-number toggle acts: MatrixModeUpdate shows the ball numbers while it is set and hides them
 * while it is not. The others do nothing.
 */
using UnityEngine;

public class MatrixMode
{
    private const int DEFAULT_LIVES = 1;
    private int[] ballsPottedArray = new int[16];
    private bool bShowMatrixBallUiNums = true;
    private MainScript mSC;
    internal int livesLeft { get; private set; }
    public static MatrixMode instance { get; private set; }

    internal MatrixMode(MainScript mSC)
    {
        instance = this;
        this.mSC = mSC;
    }

    public void MatrixBallNumBtnPointer(bool v)
    {
        // The flag changes only when BallInHandState returns 0, the shot is over and no balls are
        // moving. Otherwise the request is ignored.
        if (mSC.BallInHandState() == 0 && mSC.bShotOver && !mSC.bBallsMoving)
            bShowMatrixBallUiNums = v;
    }

    public void MatrixModeUpdate()
    {
        mSC.matrixBallNumsParent.SetActive(bShowMatrixBallUiNums);
    }

    internal void OnBallStand()
    {
    }

    internal void ShowHideUI(bool v)
    {

    }

    internal void ResetGuiBallDisp()
    {

    }

    internal void OnCueBallEnterHole()
    {
    }

    internal void OnEnterHolesTrigger(int ballName)
    {
    }

    internal void OnGameStart()
    {

    }
}
