/*
 * Holds a RectTransform and a velocity, the state a per-frame smoothing step carries between
 * frames.
 */
using UnityEngine;

public class UISetParentSmooth : MonoBehaviour {
	private RectTransform rectTransform;
	private Vector2 animVel;
	private void Start() { }
	private void Update() { }
}
