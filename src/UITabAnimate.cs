/*
 * Keeps an animation value with its own velocity, target and time, plus a transform and
 * CanvasGroup to apply it to.
 */
using UnityEngine;

public class UITabAnimate : MonoBehaviour {
	/// <summary>
	/// Public, so Unity serializes it and it is set per instance.
	/// </summary>
	public bool forGroup;
	private Transform tt;
	private CanvasGroup cg;
	private float animValue;
	private float animVel;
	private float animTarget;
	private float animTime;
	private void Awake() { }
	private void OnEnable() { }
	private void Update() { }
}
