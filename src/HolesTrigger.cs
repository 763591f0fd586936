using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Pocket trigger holding a MainScript reference; onlyForSound is a per-pocket inspector switch.
/// </summary>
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
	}
}
