/*
 * Keeps save state in static fields, so all SaveSystem instances and other classes share one block
 * and counter.
 */
using UnityEngine;

public class SaveSystem {
	/// <summary>
	/// The leading slash suits joining onto a directory path without adding a separator.
	/// </summary>
	private const string FL_NM = "/save.dat";
	public static SaveBlock saveData;
	public static int startupCounter;
	public void Save() { }
	private void Load() { }
	private void ResetData() { }
	internal static string GetFilePath() {
		return null;
	}
}
