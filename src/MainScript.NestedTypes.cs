/*
 * Declares the enums and the Ball class that MainScript uses to label click areas, camera modes,
 * queen states, ball groups and screens.
 */
using UnityEngine;

#nullable disable
public partial class MainScript : MonoBehaviour
{
  private enum MOUSE_CLICK_AREA
  {
    TOP,
    RIGHT,
    BOTTOM,
    LEFT,
  }

  private enum CAMERA_MODE
  {
    MAIN_MENU,
    NORMAL,
    TOP,
    AI,
    FREE,
    CUSTOMIZE,
  }

  private enum QUEEN_STATE
  {
    ON_BOARD,
    WAIT_COVER,
    POTTED_BY_P1,
    POTTED_BY_P2,
  }

  private enum BALLS
  {
    SOLID,
    STRIPES,
  }

  /// <summary>
  /// Groups references for one ball: its GameObject, Transform and Rigidbody, an inner Transform,
  /// and the position stored in startPos.
  /// </summary>
  internal class Ball
  {
    public GameObject gObj;
    public Transform trans;
    public Rigidbody rb;
    public Transform inTrans;
    public Vector3 startPos;
  }

  internal enum SCREEN
  {
    MainMenu,
    Customize,
    UnlockFullGame,
    ModeTypeSelect,
    EnterName,
    SelectAvatar,
    About,
    Settings,
    Stats,
    InGame,
    Pause,
    GameOver,
    GameOverSolo,
    MessageBox,
    Help,
    Rules,
    HighScores,
    SelectCue,
    RateGameMsg,
    Loading,
    Console,
    /// <summary>
    /// Total follows the last real screen, so its integer value (21) equals the number of screens
    /// before it; Null comes after Total.
    /// </summary>
    Total,
    Null,
  }
}
