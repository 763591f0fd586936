/*
 * Points at a target object, a script name and a variable name, all set in the Inspector.
 */
using UnityEngine;

public class SetTextFromVariable : MonoBehaviour {
	public GameObject targetGameObject;
	/// <summary>
	/// Script and variable are named by strings, so renaming them is not checked at compile time.
	/// </summary>
	public string targetScript;
	public string targetVariable;
	private void OnEnable() { }
}
