using UnityEngine;

/// <summary>
/// Cue ball collision hook; it only asks EndsBallRun about the other object while the table is
/// rotating.
/// </summary>
public class CueBallScript : MonoBehaviour
{
	private MainScript mSC;
	/// <summary>
	/// <para>Start is called before the first frame update.</para>
	/// </summary>
	private void Start()
	{
		mSC = MainScript.sInstance;
	}

	private void OnCollisionEnter(Collision c)
	{
		if (mSC.isTableRotating)
		{
			// The result is ignored, so the call is made only for its effect on MainScript.
			mSC.EndsBallRun(c.gameObject);
		}
	}

	private void OnTriggerEnter(Collider c)
	{
	}

	private void OnTriggerExit(Collider c)
	{
	}
}
