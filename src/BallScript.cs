/*
 * Drives one table ball. Each physics step keeps a child visual centred on the rigidbody and rolls
 * a grandchild by that step's displacement. On a collision, MainScript.EndsBallRun decides whether
 * the contact ends the ball's run. If a hole ends it, the ball is scored and lifted out. Any other
 * ending object stops sounds, may rack the hit ball into a pocket slot, sets the turn flags and
 * drops the ball. Nearly all shared state lives on the MainScript singleton and its static fields,
 * so the order of the writes inside each branch matters.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public class BallScript : MonoBehaviour
{
	private MainScript mSC;
	
	private Transform thisTransform;
	
	private Rigidbody thisRigidbody;
	
	private Transform innerTrans;
	
	private Transform innerRotTrans;
	
	/// <summary>
	/// Position at the previous physics step. FixedUpdate subtracts it from the current position to
	/// get the step's displacement.
	/// </summary>
	private Vector3 prevPos;
	
	/// <summary>
	/// Written from a collision handler through box1[hitted_ball_no], so it records the pocket slot
	/// index this ball was racked into.
	/// </summary>
	internal int old_number;
	
	private void Start()
	{
		mSC = MainScript.sInstance;
		thisTransform = transform;
		thisRigidbody = GetComponent<Rigidbody>();
		prevPos = thisTransform.position;
		innerTrans = thisTransform.GetChild(0);
		// Needs a hierarchy of child 0 that itself has a child 0. The outer child follows the
		// position, and the inner one carries the roll rotation.
		innerRotTrans = innerTrans.GetChild(0);
	}
	
	private void FixedUpdate()
	{
		innerTrans.position = thisTransform.position;
		// The rotation is taken from the step displacement d in world space: x turns by d.z
		// degrees and y by -|d|*d.x. For example, d = (0.1, 0, 0.2) gives x 0.2 and y about
		// -0.0224.
		innerRotTrans.Rotate((thisTransform.position - prevPos).z, (thisTransform.position - prevPos).magnitude * -(thisTransform.position - prevPos).x, 0f, Space.World);
		// Updated after the rotation, so the next step measures only its own motion.
		prevPos = thisTransform.position;
	}
	
	/// <summary>
	/// Branches on whether EndsBallRun accepts the other object: holes score or foul, anything else
	/// only plays impact sounds and cushion droop.
	/// </summary>
	private void OnCollisionEnter(Collision c)
	{
		if (mSC.EndsBallRun(c.gameObject))
		{
			if (c.gameObject.tag == "Holes")
			{
				// bondingBreaking works as a one-shot mute. When it is set, the pocket sound is
				// skipped and the flag is cleared, so only this one pocketing is silent.
				if (!MainScript.sInstance.bondingBreaking)
				{
					MainScript.sInstance.pocket_SP.PlayOneShot(mSC.pocket_SC);
				}
				else
				{
					MainScript.sInstance.bondingBreaking = false;
				}
				// playerScored rises only while box1 holds fewer than 18 balls.
				if (mSC.box1.Length < 18)
				{
					MainScript.sInstance.playerScored++;
				}
				// gameCondition 2 has its own scoring path. Every other condition takes the
				// white-ball path below.
				if (MainScript.gameCondition == 2)
				{
					mSC.AddPoint();
					MainScript.predator.incAdjust();
					// Clears all three hitsAfterBigger flags after a pocketing.
					mSC.hitsAfterBigger = new[]
					{
						false,
						false,
						false
					};
					if (mSC.isPlaying)
					{
						MainScript.score++;
						// Only level 0 pays a coin, and only while the score, already incremented,
						// is under 15. A score of 14 earns a coin and a score of 15 does not.
						switch (MainScript.level)
						{
							case 0:
								if (MainScript.score < 15)
								{
									++MainScript.coinBalance;
								}
								break;
						}
						GetComponent<AudioSource>().PlayOneShot(mSC.type_BOT);
						mSC.inType.Play();
					}
					mSC.trailOn = false;
					mSC.trail.SetActive(false);
					mSC.rB.useGravity = false;
					mSC.rB.velocity = Vector3.zero;
					mSC.cueRB.velocity = Vector3.zero;
					MainScript.TurnOffRendOrCol();
					if (mSC.isPlaying)
					{
						// Turning the object off and on restarts its effect even if it was already
						// active. The UI object below uses the same trick.
						mSC.getPoint_particle.SetActive(false);
						mSC.getPoint_particle.SetActive(true);
						mSC.getPoint_particle.GetComponent<ParticleSystem>().Emit(30);
						mSC.getPoint_UI.SetActive(false);
						mSC.getPoint_UI.SetActive(true);
						mSC.innerCueMarkerDisabled = false;
						// The coroutine is started by its method name, so renaming that method in
						// MainScript breaks this call without a compile error.
						mSC.StartCoroutine("noBallMissed");
					}
					else
					{
						// When not playing, the game goes back to the title: gameCondition returns
						// to 0, pause is cleared, and TweenStart runs.
						mSC.gameTitle.transform.GetChild(0).gameObject.SetActive(true);
						MainScript.gameCondition = 0;
						mSC.isPlaying = false;
						MainScript.pauseOn = false;
						mSC.rB.velocity = Vector3.zero;
						mSC.cueRB.velocity = Vector3.zero;
						mSC.StartCoroutine("TweenStart");
					}
				}
				else
				{
					// Reached when gameCondition is not 2, and this branch marks the white ball as
					// scored.
					mSC.isStuckToBall = false;
					MainScript.whiteBallScored = true;
					if (!mSC.predatorAndBigBall)
					{
						mSC.AddPoint();
					}
					else
					{
						// In the big ball mode the current player earns a token instead of a point.
						mSC.bigTokenEarned[mSC.curPlayerIndex] = true;
						mSC.StartCoroutine(mSC.AdvanceBigRush());
					}
					MainScript.goAhead = true;
					mSC.cueRB.velocity = Vector3.zero;
					mSC.cueRB.useGravity = false;
					mSC.cueRB.rotation = Quaternion.identity;
					mSC.rB.velocity = Vector3.zero;
					mSC.rB.useGravity = false;
					MainScript.TurnOffRendOrCol();
					if (mSC.isPlaying)
					{
						mSC.getPoint_particle.SetActive(false);
						mSC.getPoint_particle.SetActive(true);
						mSC.getPoint_particle.GetComponent<ParticleSystem>().Emit(30);
						mSC.getPoint_UI.SetActive(false);
						mSC.getPoint_UI.SetActive(true);
					}
					else
					{
						mSC.gameTitle.transform.GetChild(0).gameObject.SetActive(true);
						MainScript.gameCondition = 0;
						mSC.isPlaying = false;
						MainScript.pauseOn = false;
						mSC.rB.velocity = Vector3.zero;
						mSC.cueRB.velocity = Vector3.zero;
						mSC.StartCoroutine("TweenStart");
					}
					// bounceLoCo 3 selects the orange pocketing sound, and every other value uses
					// the default sound.
					if (MainScript.bounceLoCo == 3)
					{
						mSC.GetComponent<AudioSource>().PlayOneShot(mSC.ballGoInSoundOrange);
					}
					else
					{
						mSC.GetComponent<AudioSource>().PlayOneShot(mSC.ballGoInSound);
					}
					if (mSC.isPlaying)
					{
						mSC.StartCoroutine(mSC.ShowGoal());
					}
					if (mSC.predatorAndBigBall)
					{
						mSC.incOneBallAgainBig();
					}
					else
					{
						mSC.incOneBallAgainNormal();
					}
				}
				// The timer gains 100 on every pocketing on level 1, and on any level when the
				// hole's name is hole1 or hole2.
				if (MainScript.level == 1 || c.gameObject.name == "hole1" || c.gameObject.name == "hole2")
				{
					mSC.firstTwoTimer += 100f;
				}
				// Lifts the ball to holesUpPointEnterRise at its current x and z.
				mSC.StartCoroutine(mSC.RecycleBalls(thisTransform.gameObject, new Vector3(thisTransform.position.x, mSC.holesUpPointEnterRise, thisTransform.position.z), 1f));
			}
			else
			{
				// Non-hole ending objects, outside gameCondition 2.
				if (MainScript.gameCondition != 2)
				{
					// hbptF is set only when all of these hold: level 0, the white ball was
					// scored, box1 has 16 or 24 balls, the break has not broken, and blackCHit is
					// set.
					if (mSC.currentLevel == 0 && mSC.whiteScored && (mSC.box1.Length == 16 || mSC.box1.Length == 24) && !mSC.hasBreakBroken && mSC.blackCHit)
					{
						mSC.hbptF = true;
					}
					mSC.whiteScored = false;
					mSC.trailOn = false;
					// Racking is skipped on currentLevel 3, and in big-ball mode unless the
					// current player holds a token.
					if (mSC.currentLevel != 3 && (!mSC.predatorAndBigBall || mSC.bigTokenEarned[mSC.curPlayerIndex]))
					{
						if (MainScript.end_ball_no <= 14)
						{
							// On levels 2 to 4 a ball is racked only after the break has broken or
							// while this ball's mesh is still visible.
							if (MainScript.level < 2 || MainScript.level > 4 || mSC.hasBreakBroken || GetComponent<MeshRenderer>().enabled)
							{
								MainScript.end_ball_no++;
								// The ball racked here is box1[hitted_ball_no], not necessarily
								// the ball whose collision is running.
								mSC.box1[mSC.hitted_ball_no].old_number = mSC.old_end_ball_no;
								// The slot position is raised 0.02 in y. old_end_ball_no must stay
								// within pocketPositions.
								mSC.box1[mSC.hitted_ball_no].transform.localPosition = MainScript.pocketPositions[mSC.old_end_ball_no] + new Vector3(0f, 0.02f, 0f);
								mSC.old_end_ball_no++;
								// After each racked ball the next slot jumps to a fixed index;
								// counts 4 and 9 onward keep the plain increment, e.g. after the
								// third ball the next slot is 14.
								if (MainScript.end_ball_no == 1)
								{
									mSC.old_end_ball_no = 9;
								}
								else if (MainScript.end_ball_no == 2)
								{
									mSC.old_end_ball_no = 10;
								}
								else if (MainScript.end_ball_no == 3)
								{
									mSC.old_end_ball_no = 14;
								}
								else if (MainScript.end_ball_no == 5)
								{
									mSC.old_end_ball_no = 11;
								}
								else if (MainScript.end_ball_no == 6)
								{
									mSC.old_end_ball_no = 12;
								}
								else if (MainScript.end_ball_no == 7)
								{
									mSC.old_end_ball_no = 13;
								}
								else if (MainScript.end_ball_no == 8)
								{
									mSC.old_end_ball_no = 16;
								}
							}
						}
					}
					MainScript.StopSounds();
					mSC.inType.Pause();
					if (MainScript.soundOn)
					{
						mSC.uiAS[1].pitch = 1f;
						mSC.uiAS[1].PlayOneShot(mSC.noBallGo);
						if (MainScript.level == 1)
						{
							mSC.uiAS[8].PlayOneShot(mSC.con_LOS);
						}
						else
						{
							mSC.uiAS[8].PlayOneShot(mSC.type_HIT);
						}
					}
					if (MainScript.level == 3)
					{
						mSC.clockObject.GetComponent<ClockStopWatch>().StopTheWatch();
						mSC.clockObject.GetComponent<ClockStopWatch>().pauseStart = -360f;
					}
					if (mSC.predatorAndBigBall)
					{
						// Passes the predator ball back one player if it sits on the current player,
						// wrapping from -1 to the last player (nPlayers - 1).
						MainScript.predator.ball = ((MainScript.predator.ball != mSC.curPlayerIndex) ? MainScript.predator.ball : (mSC.curPlayerIndex - 1));
						// For example, with 4 players and the current index 0, a predator ball at
						// 0 moves to -1 and then wraps to 3.
						MainScript.predator.ball = ((MainScript.predator.ball >= 0) ? MainScript.predator.ball : (mSC.nPlayers - 1));
						mSC.StartCoroutine(mSC.TweenBigBallU("rise"));
						mSC.stayAtNextPosition();
					}
					TableRotateOrDimen.nextTurn = true;
					// nextTurn2 is first set from the room's bdots, then forced true when bs is 0
					// on level 0, so the second check overrides the first.
					if (GlobalBotData.curRoom.bdots == 0)
					{
						TableRotateOrDimen.nextTurn2 = true;
					}
					else
					{
						TableRotateOrDimen.nextTurn2 = false;
					}
					if (GlobalBotData.curRoom.bs == 0 && MainScript.level == 0)
					{
						TableRotateOrDimen.nextTurn2 = true;
					}
					mSC.isTableRotating = false;
					// Levels 0 to 3 drop the ball 5.6 units with no delay, and only level 0 passes
					// true. Other levels leave the ball where it is.
					if (MainScript.level == 0)
					{
						mSC.StartCoroutine(mSC.RecycleBalls(thisTransform.gameObject, new Vector3(thisTransform.position.x, thisTransform.position.y - 5.6f, thisTransform.position.z), 0f, true));
					}
					else if (MainScript.level == 1)
					{
						mSC.StartCoroutine(mSC.RecycleBalls(thisTransform.gameObject, new Vector3(thisTransform.position.x, thisTransform.position.y - 5.6f, thisTransform.position.z), 0f, false));
					}
					else if (MainScript.level == 2)
					{
						mSC.StartCoroutine(mSC.RecycleBalls(thisTransform.gameObject, new Vector3(thisTransform.position.x, thisTransform.position.y - 5.6f, thisTransform.position.z), 0f, false));
					}
					else if (MainScript.level == 3)
					{
						mSC.StartCoroutine(mSC.RecycleBalls(thisTransform.gameObject, new Vector3(thisTransform.position.x, thisTransform.position.y - 5.6f, thisTransform.position.z), 0f, false));
					}
				}
				else
				{
					// In gameCondition 2 the ball is lifted to holesUpPointEnterRise with no
					// delay, and the loss sound is played.
					if (mSC.isStuckToBall)
					{
						mSC.StartCoroutine(mSC.RecycleBalls(thisTransform.gameObject, new Vector3(thisTransform.position.x, mSC.holesUpPointEnterRise, thisTransform.position.z), 0f, false));
					}
					else
					{
						mSC.StartCoroutine(mSC.RecycleBalls(thisTransform.gameObject, new Vector3(thisTransform.position.x, mSC.holesUpPointEnterRise, thisTransform.position.z), 0f, false));
					}
					MainScript.StopSounds();
					mSC.inType.Pause();
					if (MainScript.soundOn)
					{
						mSC.uiAS[1].pitch = 1f;
						mSC.uiAS[1].PlayOneShot(mSC.noBallGo);
						mSC.uiAS[8].PlayOneShot(mSC.con_LOS);
					}
					mSC.isTableRotating = false;
				}
			}
		}
		else
		{
			// Ball-to-ball clacks play on about 20% of impacts faster than 3 units. The volume is
			// speed divided by 80, so a speed of 8 plays at 0.1.
			if (Random.value > 0.8f && thisRigidbody.velocity.magnitude > 3f && !mSC.settingUp &&
				!mSC.bondingBreaking)
			{
				mSC.strikePlayerBall_SP.PlayOneShot(
					mSC.strikePlayerBalls[Random.Range(0, mSC.strikePlayerBalls.Length)],
					thisRigidbody.velocity.magnitude / 80f);
			}

			// Objects on layer 6 also clack on level 1, while EndsBallRun accepts the cue ball.
			if (c.gameObject.layer == 6 && mSC.EndsBallRun(mSC.cueBallGO) && MainScript.level == 1 &&
			    !mSC.bondingBreaking)
			{
				mSC.strikePlayerBall_SP.PlayOneShot(
					mSC.strikePlayerBalls[Random.Range(0, mSC.strikePlayerBalls.Length)],
					thisRigidbody.velocity.magnitude / 80f);
			}

			// Matches objects whose names begin "Di" that are tilted more than 4 degrees from
			// world forward. Names shorter than two characters would throw on the index.
			if (c.gameObject.name[0] == 'D' && c.gameObject.name[1] == 'i' &&
			    Vector3.Angle(c.gameObject.transform.forward, Vector3.forward) > 4f && !mSC.settingUp &&
			    mSC.tween.canRotate(c.transform.root.gameObject))
			{
				mSC.StartCoroutine(mSC.TweenCushionDroop(c.gameObject));
			}
		}
	}
}
