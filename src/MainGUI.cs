/*
 * Inspector holder of the in-game texts.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainGUI : MonoBehaviour
{
    public Text txtTimeTrialScoreMultiplier;
    public GameObject grpTimeTrialScoreMultiplier;
}
