/*
 * Holds saved settings, selections and play statistics as plain public fields with no methods or
 * checks. The Serializable attribute lets serializers that honour it write and read all fields
 * together.
 */
using System;

[Serializable]
public class SaveBlock
{
	public string egPlayerID;
	/// <summary>
	/// These arrays have no length fixed here, and nothing in this class keeps their lengths in
	/// step with each other.
	/// </summary>
	public string[] playerNames;
	public int[] chosenAvatar;
	public int[] selectedCue;
	public GUIDE_TYPE guideType;
	public bool tapToAimEnabled;
	public bool autoAimEnabled;
	public CONTROLS[] controlMode;
	public HAND_MODE[] handMode;
	public float sensitivityValue;
	public bool soundEnabled;
	public float musicVolVal;
	public AI_DIFFICULTY aiDifficulty;
	public int[] selectedStriker;
	public float crrmPowderVal;
	public int crrmChallUnlocked;
	public int selectedBorder;
	public int selectedTable;
	public int selectedPattern;
	public bool roomEnabled;
	public bool diamondsEnabled;
	public int timePlayed;
	public int gamesPlayedVsCPU;
	public int gamesWonVsCPU;
	public int gamesPlayedVsHuman;
	public int gamesWonVsHuman;
	public int ballsPotted;
	public int ttBestScore;
	public int matrixBestScore;
	public int crrmBestTTScore;
	public int crrmPucksPotted;
	public int snHiBrk;
	public int snHiFrmScr;
	public bool bShowHelp;
	public int snkrRedSelected;
}
