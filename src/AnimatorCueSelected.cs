/*
 * Keeps a reference to its own transform and its first child, set in Start. EnableComp takes x and
 * y rotation for that child from rotationDir, keeps the child's current z rotation, and then
 * enables the component. DisableComp only disables it.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public class AnimatorCueSelected : MonoBehaviour
{
	private Transform bobTransform;
	private Transform innerTransform;
	private readonly Vector3 rotationDir;
	private const float BOB_AMOUNT = 5;
	private const float BOB_SPEED = 1.4f;
	private float realTimeElapsedOnStart;
	[NonSerialized] 
	public bool bReturnToStart;
	private float smoothPosReturnVel;
	private float smoothRotReturnVel;
	
	private void Start()
	{
		realTimeElapsedOnStart = Time.realtimeSinceStartup;
		var thisTransform = transform;
		bobTransform = thisTransform;
		// GetChild(0) needs at least one child, and EnableComp reads innerTransform, so EnableComp
		// must be called after Start has run.
		innerTransform = thisTransform.GetChild(0);
	}
	
	private void Update()
	{
	}
	
	public void EnableComp()
	{
		var direction = rotationDir;
		direction.z = innerTransform.localEulerAngles.z;
		innerTransform.localEulerAngles = direction;
		enabled = true;
	}
	
	public void DisableComp()
	{
		enabled = false;
	}
}
