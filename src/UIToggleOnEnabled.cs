/*
 * Links a Toggle to a cached Image, and RequireComponent ensures the Toggle exists.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Toggle))]
public class UIToggleOnEnabled : MonoBehaviour {
	private Image graphic;
	private void Awake() { }
	/// <summary>
	/// The bool parameter matches Toggle.onValueChanged, so this method can be its listener.
	/// </summary>
	private void OnValueChanged(bool v) { }
	private void ApplyState(bool value) { }
}
