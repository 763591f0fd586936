/*
 * Routes a ball entering a pocket trigger to the active mode's handler, passing the ball's index
 * in nameBalls. Time trial calls a separate handler for carrom, and matrix uses one handler.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class HolesTrigger : MonoBehaviour
{
	private MainScript mSC;
	
	public bool onlyForSound;

	private void Start()
	{
		mSC = MainScript.sInstance;
	}

	private void OnTriggerEnter(Collider c)
	{
		int ballNum = Array.IndexOf(mSC.nameBalls, c.name);
		// Sound-only triggers stop here, and so do objects whose names are not in nameBalls, where
		// IndexOf returns -1.
		if (onlyForSound || ballNum < 0)
		{
			return;
		}
		if (mSC.modeType == MODE_TYPE.TIME_TRIAL)
		{
			if (mSC.gameMode == GAME_MODE.CARROM)
			{
				TimeTrialMode.instance.OnEnterHolesTriggerCarrom(ballNum);
			}
			else
			{
				TimeTrialMode.instance.OnEnterHolesTrigger(ballNum);
			}
		}
		else if (mSC.modeType == MODE_TYPE.MATRIX)
		{
			MatrixMode.instance.OnEnterHolesTrigger(ballNum);
		}
	}
}
