/*
 * Works through a CanvasGroup, whose alpha covers every child graphic at once.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// RequireComponent makes Unity add a CanvasGroup on attach, so one is always present to cache in
/// cg.
/// </summary>
[RequireComponent(typeof(CanvasGroup))]
public class UIBlinkingText : MonoBehaviour {
	private CanvasGroup cg;
	private void Awake() { }
	private void Update() { }
}
