/*
 * Keeps the state of a cue-sports game scene as a single component and exposes it through the
 * static sInstance. Awake stores that reference, sizes the per-player arrays from nPlayers and
 * builds the time-trial and matrix mode helpers. After that, Update hands each frame to one of
 * those helpers according to modeType. The remaining methods track scoring and turns on box1 and
 * the cue, and several coroutines wait AFTER_POT_DELAY before changing the UI or tween a transform
 * over TWEEN_TIME. Awake must run before any static helper, scoring call or turn change is used,
 * because they all read instanceValue, points or bigTokenEarned.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using GoogleMobileAds.Api;
using System.Linq;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;
using GoogleMobileAds.Ump.Api;

public partial class MainScript : MonoBehaviour
{
	private const string firstMessage = "Oh, so you want to decompile the game? Because you don't have the skill or capability for developing a game? Shame on you. Go ahead, then have a good sleep of disgrace at night knowing that you're earning money from someone else's hard work, you are a stigma on the human race. Go to hell.";
	
	/// <summary>
	/// Backing field for sInstance. TurnOffRendOrCol and StopSounds read it directly, so calling
	/// them before any Awake has run throws NullReferenceException.
	/// </summary>
	private static MainScript instanceValue;

	/// <summary>
	/// Only Awake assigns it, so if a second MainScript wakes, its reference replaces the first
	/// one.
	/// </summary>
	public static MainScript sInstance
	{
		get
		{
			return instanceValue;
		}
		private set
		{
			instanceValue = value;
		}
	}

	public const string MSN = "MainScriptObj";

	private float screenWidth;
	private float screenHeight;
	private float screenMul;
	private bool iPadRatioDevice;

	internal Rect canvasSize;
	internal float widePhonesSideIndent;

	private const float SCREEN_REF_WIDTH = 480f, W_P_S_I = 60f;

	public static string egPSID;
	
	private const float T_D_P_W = 24f;

	/// <summary>
	/// The array is created with an explicit size of GAME_MODE.Total and an initializer, so the
	/// compiler rejects the line unless there are exactly that many names. Adding a game mode to
	/// the enum therefore needs a matching name here.
	/// </summary>
	private readonly string[] gmNames = new string[(int)GAME_MODE.Total] {
		"Play Online",
		"Play Against Computer",
		"Play Pass & Play",
		"Play Solo",
		"Play Challenge Mode"
	};

	internal GAME_MODE gameMode;
	/// <summary>
	/// Update reads this every frame to choose the mode helper; any value other than TIME_TRIAL and
	/// MATRIX makes Update do nothing.
	/// </summary>
	internal MODE_TYPE modeType;

	public const int T_POOL_BALLS_COUNT = 15, T_CARROM_PUCKS_COUNT = 19, T_HOLES_COUNT = 6;
	/// <summary>
	/// Worked out as 15 + 15 - 9 = 21. It sizes the second dimension of ballsTypesArray, which
	/// gives 3 x 21 slots.
	/// </summary>
	private const int T_SB_COUNT = T_POOL_BALLS_COUNT + 15 - 9, T_BALL_TYPES = 3, T_HOLES_CARROM_COUNT = 4;

	public const float BALL_STANDING_VEL = 0.1f, BALL_ROT_SPEED = 2f, BALL_STOPPER_A = 0.993f, BALL_STOPPER_B = 0.99f, BALL_STOPPER_C = 0.96f, PUCK_STOPPER_A = 0.98f, PUCK_STOPPER_B = 0.94f;

	public const int BALL_STOPPER_CHECK_A = 4, BALL_STOPPER_CHECK_B = 2, PUCK_STOPPER_CHECK = 4;

	private const float S_CAST_RADIUS_SM = 0.48f, S_CAST_RADIUS_BIG = 0.50f, S_CAST_RADIUS_FULL = 0.50f, S_CAST_RADIUS_STRIKER = 0.69f;

	public const int HOLE_GRAVITY_FORCE = -60;

	private const int T_SEL_STRIKERS = 10;

	public static Vector3 CUEBALL_START_POS, CUEBALL_START_SNOOKER_POS;
	private readonly Vector3 STRIKER_START_POS = new Vector3(0f, 0.685f, -5.871f);

	private readonly Vector3 MAX_PLAY_AREA_LIMIT = new Vector3(0.7288f, 8.2f, 0.7288f);

	private TURN gameWinner;

	private bool bGamePaused, bGameComplete;
	internal bool bTossDone;

	private int be, strikeCount;
	internal int ballsPottedCount;
	/// <summary>
	/// The starting value of -1 is not a valid index into racksToPlay, so it has to be set before
	/// that array is indexed with it.
	/// </summary>
	private int racksSelected = -1, racksPlayed;
	private readonly int[] racksToPlay = { 1, 4, 8 };

	private bool bBallInHand, bBallIsStanding, canRePlaceCueBall, legalBreakDone;

	public static int railHitCountInThisShot;				// static because used by Ball.cs.
	public static int[] railHitBallArray = new int[3];		// static because used by Ball.cs

	private bool ballsReplaced;
	internal bool ballPottedInThisTurn;
	private bool firstBallTouched, foulInThisTurn;
	private bool cueBallPotted, cueRailHit;

	/// <summary>
	/// Three slots, one more than the two-slot per-player arrays ballsPottedArray and
	/// snookerScoresVal.
	/// </summary>
	private int[] playersRackWonArray = new int[3];

	private bool bRotatingCarromRack;

	public static TURN currentTurn;

	private int[] ballsPottedArray = new int[2];

	private LayerMask cueBallLayerMask;

	private Transform currentCueBallTrans;
	private Rigidbody currentCueBallRBody;
	private Vector3 cueBallMeshAnimVel;			// using used by ShootBall and UpdateCamTransform
	private float cueBallVerticalAnimValue, cueBallVerticalAnimTarget, cueBallVerticalAnimVel;		// used by SetPowerSliderValue()
	private const float CUEBALL_VERTICAL_ANIM_TOP_VAL = 1f, STRIKER_VERTICAL_ANIM_TOP_VAL = 0.80f; 	// used by SetPowerSliderValue()

	private bool strikerPlaceble;
	private QUEEN_STATE curQueenState;
	private int nineBallNextTarget;			// ball num to pot in next shot

	private bool UK8BallFreeShotOn, UK8BallFirstFreeShot;

	private const int T_CRRM_CHALLENGE_LEVELS = 80;
	private int crrmCurChallengeLevel;
	private bool bChallengeWon;

	private AudioSource thisAudioSource;
	private AudioSource musicAudioSource;
	private Transform railHitAudioTransform;
	private AudioSource railHitAudioComponent;
	private bool showDragReleaseHelpHand;

	public static float crrmPowderHereVal;

	public const int HS_OUT_RANK_MUL = 123;

	private ResourcesRP3D resourcesComp;

	private Transform crrmPucksParentTrans;
	private GameObject crrmRackRotTouchTrigObj;

	private Transform cueBallTransform;
	private Rigidbody cueBallRigidbody;
	private Transform cueBallParentTrans;
	private Transform cueBallMeshParentTrans;
	private GameObject[] cueBallTypesArray = new GameObject[2];

	private Transform strikerTransform;
	private Rigidbody strikerRigidbody;
	private GameObject strikerParentObj;
	private Transform strikerParentTrans, strikerMeshParentTrans;
	private Collider strikerColliderComp;
	private Renderer strikerShadowRenderer;

	private GameObject ballErrorObj;
	private Transform ballErrorTrans;
	private float ballErrorScaleVal;

	/// <summary>
	/// Rows are the T_BALL_TYPES (3) ball sets and columns the T_SB_COUNT (21) balls of each set.
	/// </summary>
	private GameObject[,] ballsTypesArray = new GameObject[T_BALL_TYPES, T_SB_COUNT];

	/// <summary>
	/// One position per pool pocket (6); the carrom board uses the separate four-slot array below.
	/// </summary>
	private Vector3[] holesTriggerPos = new Vector3[T_HOLES_COUNT];
	private Vector3[] holesTriggerCarromPos = new Vector3[T_HOLES_CARROM_COUNT];

	internal Ball[] balls, pucks;

	private GameObject[] strikerInGameMeshesArray, strikerEnterNameMeshesArray, strikerPauseMeshesArray;

	private SaveSystem saveSystem;

	private LayerMask ballReSpotLayerMask;

	// Snooker
	private readonly int[] snookerRedCountArray = {
		/*  1 */ 15,
		/*  2 */ 14,
		/*  3 */ 13,
		/*  4 */ 12,
		/*  5 */ 11,
		/*  6 */ 10,
		/*  7 */  9,
		/*  8 */  8,
		/*  9 */  7,
		/* 10 */  6,
		/* 11 */  5,
		/* 12 */  4,
		/* 13 */  3,
		/* 14 */  2,
		/* 15 */  1,
		/* 16 */  0
	};

	// snooker
	private int snookerTargetBall, snookerRedPottedCount;
	private int snookerRedCountVal;
	private int snookerFirstTouchedBallNum;
	private int snookerPointsCurShot, snookerNominatedBall;

	/// <summary>
	/// Two entries, one per snooker side.
	/// </summary>
	private int[] snookerScoresVal = new int[2];

	private int snkrCurrentBreak;
	private bool snookerAskedToConcedeCPU, bSnookerPracticeReSpot;


	private bool powerMeterActive;

	private float strikePowerVal;
	private bool settingPowerNow;
	private float controlSetPowerLastPower;
	private float controlDragReleaseSliderVal, controlPowerFlickSliderVal;


	private bool helpShownInThisSession;
	private Vector2 helpHandStartPos;

	private LayerMask cueLayerMask;

	private MOUSE_CLICK_AREA controlDragMouseClickArea;
	private float controlDragSliderVal;
	private Vector2 controlDragTapStartPos;
	private bool controlDragDone;
	private float controlDragShotStartTime;


	private Coroutine powerValDispCoroutine, SLCoroutine;

	private bool playingFirstMatch;

	private Text gmOverTitleText;
	private GameObject[] gmOverAvatarObjs;
	private Text[] gmOverNameTexts, gmOverScoreTexts;
	private Transform gmOverWinnerParentTrans;
	private GameObject gmOverParticleParentObj;
	private Text gmOverRackText;

	private Text[] gmOverBtnsText = new Text[3];
	private GameObject[] gmOverNextAndAgainBtnImgs;	// gmOverNextAndAgainBtnImgs[0] --> 'Next Rack Btn', gmOverNextAndAgainBtnImgs[1] --> 'Play Again Btn'

	private Text gmOverSoloTitleText, gmOverSoloScoreTitle;
	private Text gmOverSoloScoreText, gmOverSoloScoreBestText;
	private GameObject gmOverSoloScoreParticleObj;
	private GameObject gmOverSoloPlayAgainBtn;
	private GameObject gmOverSoloNextLevelBtn;

	private bool dmgKhelatHai;

	private float aiHitForce, aiTurningSpeed;
	private const float AIFD = 120f, AIFRD = 75f;
	private int aiBallNum;
	private bool aisaHoleIsOnLeft;
	private Vector3 aisaTargetToHoleDir;

	private int aisaTargetHole;
	private const float AISA_MIN_ANGLE_CHECK = 2f, AISA_MAX_ANGLE_CHECK = 6f;
	private float aisaAngleCheckForShot;

	/// <summary>
	/// One angle per pocket.
	/// </summary>
	private float[] aiAllPossibleHoleAngles = new float[T_HOLES_COUNT];	// used in easy to select in best possible target for that hole
	/// <summary>
	/// Length 8 is fixed and independent of T_POOL_BALLS_COUNT (15), so an index of 8 or more would
	/// throw.
	/// </summary>
	private int[] aiBestPossibleHoleNumPerBall = new int[8];	// used in easy
	/// <summary>
	/// Pairs with aiBestPossibleHoleNumPerBall and has the same fixed length of 8, so both must be
	/// indexed by the same ball slot and resized together.
	/// </summary>
	private float[] aiBestPossibleHoleAnglePerBall = new float[8];

	private float aiReboundTurningStartCueX;
	private bool aiReboundTargetFound;

	private int aiBallsPottedInThisTurn;
	/// <summary>
	/// Caps for easy, medium and hard of 1, 3 and 5 balls, meant to be compared with
	/// aiBallsPottedInThisTurn.
	/// </summary>
	private const int AI_MAX_POT_LIMIT_EASY = 1, AI_MAX_POT_LIMIT_MEDIUM = 3, AI_MAX_POT_LIMIT_HARD = 5;

	private bool showGuideForAI;
	private bool aiCarromStrikerInHand, aiDoingPerfectShotInHard;

	private Vector3 lastTargetVector;		// Last Possible target ball for the AI

	// Cue ball rebound after hitting target ball
	private Vector3 cueBallReboundVector;

	private float velocityOnHit;
	private Vector3 aimColRingPosOnHit;

	private GameObject firstTargetBallToHit;
	private float angleOnHit;
	private bool checkFixedUpdateBallTouch;
	private float cueBallToAimColRingDistanceOnHit;
	private Vector3 cueBallPosOnHit;
	private bool collidedWithSide;

	public LayerMask ballLineLayerMask;
	public LayerMask ballsLayerMask;
	private Transform guideMainLineTransform;
	private Renderer guideMainLineRenderer;

	private Transform guideColRingTransform;
	private Renderer guideColRingRenderer;
	private Transform guideColRingMeshTrans;

	private Transform guideDirCueBallTrans, guideDirCueBallScalerTrans;
	private Renderer guideDirCueBallRenderer;

	private Transform guideDirTargetTrans, guideDirTargetScalerTrans;
	private GameObject guideDirTargetMesh;
	private Renderer guideDirTargetRenderer;

	private Transform guideFullLineTransform;
	private Vector3 guideColRingPosVec;
	private Vector3 guideReflectDirVec;
	private bool bGuideLineIsRed;
	private float guideTempAngle;
	/// <summary>
	/// Alpha 0.5 keeps the red guide line partly transparent; the white one below uses 0.55.
	/// </summary>
	private readonly Color guideRedColor = new Color(0.9f, 0.1f, 0.09f, 0.5f);
	private readonly Color guideWhiteColor = new Color(1f, 1f, 1f, 0.55f);

	private float tapToAimStartTime;
	private int tapToAimBallNum;

	private LayerMask igTouchableLayerMask;
	private float touchSpeed;
	private Touch touchDataMove;
	private Touch touchDataZoom0, touchDataZoom1;
	private Vector2 inputValues;				// this really matter only for 'screen touch tap and drag', not for button rot and zoom

	private Vector2 inputToRotValue;
	private Vector2 inputToRotTarget, inputToRotVel;

	private Transform camObjTrans;

	internal Camera camObjCam;
	private Transform camParentObjMainMenuTransform, camParentObjInGameTransform, camParentObjTopTransform;
	private Transform camParentObjNextAITransform, camParentObjAITransform, camParentObjCustomizeTransform;
	private BlurOptimized camBlurComp;

	private CAMERA_MODE cameraMode = CAMERA_MODE.MAIN_MENU;
	private CAMERA_MODE cameraPrevMode;

	/// <summary>
	/// Range for camDistance, from 10 to 45 units.
	/// </summary>
	private const float CAMERA_DISTANCE_MIN = 10f, CAMERA_DISTANCE_MAX = 45f;

	private const float CAM_AI_DIST_INDENT_IPAD = 0f;

	private float camDistance;
	private Vector3 camAIDistIndentIPad;
	private Quaternion camParentRotation;

	private const float CAM_Y_MIN = 10f, CAM_Y_MAX = 70f, CAM_Y_DEFAULT = 30f, CAM_Y_CRRM_MIN = 35f;
	private float camParentRotValueY, camParentRotTargetY, camParentRotVelY;
	private Vector3 camParentPosVel;

	private bool camCanRotate, camEasingActive;
	private Vector3 camLocalPosVel, camLocalRotVel;
	private float cameraAnimSpeed;
	private bool camShouldGoToAiCamOnAiTurn;

	/// <summary>
	/// 53/255 is about 0.208 per channel, a darker grey than the 129/255 (about 0.506) normal
	/// ambient colour on the next line.
	/// </summary>
	private readonly Color camTopAmbientColor = new Color(53f / 255f, 53f / 255f, 53f / 255f, 1.0f);
	private readonly Color camNormalAmbientColor = new Color(129f / 255f, 129f / 255f, 129f / 255f, 1.0f);

	private Vector3 CAM_MENU_PARENT_DEFAULT_POS = new Vector3(0f, 19f, -7f), CAM_MENU_PARENT_DEFAULT_ROT = new Vector3(2.4f, 0f, 0f);
	private readonly Vector3 CAM_FIRST_START_POS = new Vector3(0.814f, 13f, -6.2f);

	private Matrix4x4 mtrO, mtrP;
	private Coroutine mtrC;

	private const int BF_BC = 4;
	private readonly int[] bfr8BallArray = {
		1, 	-8, 1, 3, 5, 10, 11, 15, 2, 4, 6, 7, 9, 12, 13, 14, 11, 10, 9, 8, 7,
		6, 5, 4, 3, 2, 1, 15,
		14, 13, 12, 11,

		8, 8, 1, 1, 9, 1, 1, 1, 9, 1, 11, 5, 2, 4, 11, 8, 1, 11, 4, 2, 5, 11, 1,
		1, 1, 4, 1, 2, 1,     11,
		5, 1, 1, 1, 1,        11,
		4, 1, 1, 1, 11, 9, -5,
		2, 1, 1, 11, 8, -6,
		1, 1, 11, 9, 11, -7,
		11, -3

	};

	private const int BF_UK8BL_XTRA = 1;
	private readonly int[] bfrUK8BallArray = {
		1, 2, 11, 10, 9, 8, 8, 15, 7, 6, 5, 4, 13, 13, 14, 3,

		6, 20, 20, 6, 20, 20, 5, 3, 20, 20, 4, 20, 20, 4, 20, 20, 6, 2,
		2, 10, 9, 8, 7, 5, 4, 11, 10, 9, 9, 10,

		2, 2, 20, 6, 2, 20, 10, 2, 2, 20, 6, 8, 5, 7, 10, 2, 13, 10, 5, 8, 6, 5, 13, 6,
		20, 3, 2, 7, 20, 2, 6, 15, 3, 5, 20, 20, 2, 4, 20, 10, 20, 6, 4, 2, 20, 9, 20, 7,
		20, 20, 6, 20,

		6, 20, 7, 20, 20, 13, 4, 2, 20, 6, 13, 20, 13, 6, 20, 20, 20, 20, 20, 7,
		6, 13, 20,

		20, 20, 6, 20, 13, 6, 20, 9, 6, 6, 20, 20,
		20, 20, 20, 6, 20, 20, 20, 11, 6, 20,
		20, 20, 20, 20, 20, 13,

		20, 20, 20, 20, 4, 6, 20, 4, 20, 20,
		20, 20, 20, 20, 20, 6, 15, 20,
		20, 20, 2, 20, 20, 6, 20,

		20, 6, 4, 20, 20, 4,
		20, 6, 20, 20, 5,
		20, 20, 20, 6,
		20, 20, 2,
		20
	};

	private readonly int[] bfr9BallArray = {
		1, 1, 2, 3, 4, 5, 6, 7, 9

		, 2, 4, 6 , 2, 4, 7 , 2, 4, 9 , 2, 5, 1 , 2, 5, 3
		, 2, 5, 8 , 2, 5, 9 , 2, 6, 7 , 2, 6, 9 , 2, 7, 1
		, 2, 7, 4 , 2, 7, 5 , 2, 7, 8 , 2, 7, 9

		, 4, 6

		, 1, 2, 5 , 1, 4, 6 , 1, 4, 9 , 1, 7
		, 3, 2, 5 , 3, 4, 6 , 3, 5, 2 , 3, 5, 6 , 3, 7 , 3, 7, 5
		, 6, 2, 4 , 6, 2, 7 , 6, 4, 2 , 6, 4, 7 , 6, 5 , 6, 7, 2, 6, 7, 4
		, 7, 2, 4 , 7, 2, 5 , 7, 2, 6 , 7, 2, 8 , 7, 4, 2 , 7, 4, 5 , 7, 4, 6 , 7, 4, 8
		, 7, 5, 2 , 7, 5, 4 , 7, 5, 8 , 7, 6, 2 , 7, 6, 4 , 7, 8, 2 , 7, 8, 4

		, 8
	};

	private readonly int[] bfrCrrmArray = {
		1, 	-3, 1, 4, 5, 6, 10, 11, 12, 13, 16, 15, 13,
		14, 12, 13, 9, 7, 7, 5, 4, 3,
		7, 2, 2,
		8,
		1,
		6, 6, 8, -18,
		10, -19,
		11,
		12,
		9,
		15,
		13,
		14,
		4,
		15,
		7,
		9,
		8
	};

	private int[] bfrArray;
	private int pToBP, practiceCurRackNum;

	public Sprite[] guiBallsTex;
	public const int GBERI = 0;	// game ball all red index
	private int gBITD;			// guiBallsTex index to display

	//				   red  yel blk
	private readonly int[] nBllPSA = { 4,  2,  0 };
	
	//				   red  yel blk
	private readonly int[] uk8BllPSA = { 1,   0,  5 };

	//				 red yel blk
	private readonly int[] snkrPSA = { 2, 1, 0 };

	private int pucksComingIndexAnim;

	private bool assignBallsScheduled, bBallsAssigned;
	private BALLS[] ballsAssignment = new BALLS[2];

	/// <summary>
	/// Sized by SCREEN.Total, so there is one slot per screen value and SCREEN.Null cannot be used as
	/// an index.
	/// </summary>
	private GameObject[] screensObjArray = new GameObject[(int)SCREEN.Total];
	/// <summary>
	/// SCREEN.Null marks that no screen is recorded.
	/// </summary>
	private SCREEN curScreen = SCREEN.MainMenu, prevScreen = SCREEN.Null, screenToGoAfterMenuAnim = SCREEN.Null;

	public static bool bAnimateGui;
	public static float btnAnimValue;
	private float btnAnimVel, btnAnimTarget;

	private Action whatToDoAfterMenuAnim;

	private GameObject gameNameObj;
	public static float gameNamePos;
	private float gameNameTargetPos, gameNameVel;
	private bool bGameNameHidden;

	private RectTransform canvAParentRT;
	private GameObject leaderboardBtnBadge;

	private RectTransform uiTouchParticleRectTrans;
	private ParticleSystem uiTouchParticleSystem;

	private Text modeTypeTitleText;

	private GameObject okBtnObj;
	private RectTransform okBtnParentRectTrans;
	private RectTransform lsbParentRectTrans;			// LSB --> left side buttons
	private GameObject placeCueBtnObj, spinBtnObj, matrixBallNumBtnObj;

	private CanvasGroup powerValDisplayCanvasGrp;
	private Text powerValDisplayText;

	private RectTransform powerMetersParentRectTrans;
	private GameObject powerMeterSetPowerObj;
	private Slider setPowerSliderObj;
	private Image setPowerFillImgComp;

	private GameObject powerMeterDragReleaseObj;
	private Slider dragReleaseSliderObj;
	private Image dragReleaseFillImgComp;

	private GameObject powerMeterPowerFlickObj;
	private Slider powerFlickSliderObj;
	private Image powerFlickFillImgComp;

	private GameObject hhDnRParentObj;				// HH --> Help Hand,  DnR --> Drag 'n Release
	private GameObject hhDnRFlipperObj;
	private RectTransform hhDnRRectTrans;
	private CanvasGroup hhDnRCanvasGrp;
	private GameObject hhDnRTextRightObj, hhDnRTextLeftObj;

	private RectTransform spinControlGroupRectTrans;
	private UIAnimatorSpinControl spinControlGroupAnimScript;
	private RectTransform spinSetThumbRectTrans;
	private RectTransform spinThumbInsideBtnRectTrans;

	private GameObject guiBallDisplayObj;
	private Image guiBallDisplayImg, guiBallDisplay2ndImg;
	private Text guiScoreDisplayText;
	internal Text guiScoreMultiplierText, guiRightSideText;
	private Text guiRightSideTitleText;

	internal GameObject matrixBallNumsParent;
	internal Image[] ttBallsDisplayImgs, matrixBallsDisplayImgs;
	internal Text[] matrixBallsDisplayTexts;
	internal RectTransform[] matrixBallNumsRects;

	// Blinking Texts
	private Transform igAllPottedBallsTrans;
	private Text igAllPottedBallsText;

	private GameObject ballInHandUIObj;
	private CanvasGroup ballInHandUICanvGrp;

	private GameObject igPlayersParent;
	private Transform igPlayerTurnIndicator;
	private Text[] igPlayerNameTexts, igPlayerScoreTexts;
	private Image[] igPlayerAvatarImgs;

	private Transform[] igPlayerScaleParentTrans;
	private Vector3[] igPlayerScaleParentVel;
	private Vector3[] igPlayerScaleParentTarget;
	private readonly Vector3 igPlayerScaleSmall = new Vector3(0.646f, 0.646f, 0.646f), igPlayerScaleBig = new Vector3(1f, 1f, 1f);

	private Text bottomBlinkingTextText;
	private Text pauseStatsText;

	private Text msgBoxMessageText;
	private GameObject[] msgBoxBtnObjs;
	private Text[] msgBoxBtnTexts;
	private Action[] msgCBAction = new Action[3];

	private GameObject ballInHandIndicatorObj;
	private Transform ballInHandIndicatorTrans, ballInHandIndicatorParentTrans;
	private GameObject ballInHandIndicatorMeshPool, ballInHandIndicatorMeshCarrom;
	private bool bCamMovingInBallHand;

	private Coroutine ballHandUIDispCoro;

	private const int SSV_MD = 100;
	private bool spinSetOn;
	private Vector2 spinValues;
	private bool spinApply;
	private Vector2 spinCuePos;
	private Vector3 cueBallHitVector;
	private float spinRotationY;

	private const int TOTAL_TABLE_COLORS = 11;
	private const int TOTAL_PATTERNS = 11;
	/// <summary>
	/// This array and tableColorArray are both sized TOTAL_TABLE_COLORS (11), so one table index
	/// selects a name and a colour at the same position. The explicit size makes the compiler
	/// require exactly 11 entries in each.
	/// </summary>
	private readonly string[] tableNames = new string[TOTAL_TABLE_COLORS] {
		"Green Baize",
		"Snooker Blue",
		"Navy Blue",
		"Light Brown",
		"Dark Brown",
		"Grey",
		"Burgundy",
		"Orange",
		"Purple",
		"Peach",
		"Black"
	};

	/// <summary>
	/// The three-argument Color constructor sets alpha to 1. For example, the first entry works out
	/// to about (0.161, 0.459, 0.235).
	/// </summary>
	private readonly Color[] tableColorArray = new Color[TOTAL_TABLE_COLORS] {
		new Color((041f / 255f), (117f / 255f), (060f / 255f)),		// Green
		new Color((017f / 255f), (112f / 255f), (150f / 255f)),		// Blue
		new Color((013f / 255f), (088f / 255f), (157f / 255f)),		// Blue navy
		new Color((181f / 255f), (153f / 255f), (132f / 255f)),		// Light Brown
		new Color((128f / 255f), (058f / 255f), (058f / 255f)),		// Brown
		new Color((132f / 255f), (153f / 255f), (179f / 255f)),		// Grey
		new Color((140f / 255f), (060f / 255f), (080f / 255f)),		// Burgundy
		new Color((244f / 255f), (081f / 255f), (065f / 255f)),		// Orange
		new Color((143f / 255f), (062f / 255f), (140f / 255f)),		// Purple
		new Color((240f / 255f), (157f / 255f), (145f / 255f)),		// Light Peach
		new Color((020f / 255f), (020f / 255f), (020f / 255f))		// Black
	};

	private Text customizeBorderText, customizeTableText, customizePatternText;
	private Renderer tableTopBoardRenderer;

	private GameObject tableDiamondsObj, ukBallLimit;
	private GameObject[] roomsObj;

	/// <summary>
	/// Four control schemes, so a valid control index is 0 to 3.
	/// </summary>
	private readonly string[] controlNames = { "Tap To Aim", "Button Rot&Zoom", "Drag 'N Release", "Power Flick" };
	private readonly string[] handSideNames = { "Left", "Right" };
	/// <summary>
	/// The music multiplier is 1 in menus and 0.8 in game, so music plays at 80 % of its menu level
	/// during play.
	/// </summary>
	private const float MUSIC_VOL_MULTIPLIER_MENU = 1f, MUSIC_VOL_MULTIPLIER_INGAME = 0.8f;

	private const int T_SETTINGS_GROUPS = 3;
	private int curSettingsGroup = 0;
	private GameObject[] settingsGroupsArray;
	private Transform[] settingsTabBtnsTransArray;
	private Transform settSelTabArowTrans;
	private readonly string[] guideNames = { "3D Touch 6+", "Button 5-s" };
	private Image settingsGuideImg;
	private Text settingsGuideText;
	private Image[] settingsControlImgs;
	private Text[] settingsControlTexts, settingsHandModeTexts;
	private Slider settingsSensitivitySlider;
	
	private const int T_RULES_SCR = 6;
	private GameObject[] rulesGroupsArray;
	private Transform[] rulesTabBtnsTransArray;
	private Transform rulesSelectedTabArrowTrans;

	private const int TOTAL_AVATARS = 11;
	private int avtrPTC;
	/// <summary>
	/// Sized TOTAL_AVATARS like avatarTexArray. That array is public and serialized, though, so the
	/// inspector can give it a different length than these 11 names.
	/// </summary>
	private readonly string[] avatarNames = new string[TOTAL_AVATARS] {
		"Default",
		"Rabbit",
		"Eagle",
		"Dog",
		"Sloth",
		"Octupus",
		"Wolf",
		"Horse",
		"Gorilla",
		"Tiger",
		"Zebra"
	};

	public Sprite[] avatarTexArray = new Sprite[TOTAL_AVATARS];

	private Text selectAvatarTitleText;

	private Text enterNameTitleText;
	private Text[] enterNamePlayerBtnTexts;
	private GameObject[] enterNamePlayerErrObjs;
	private Image[] enterNameAvatars;
	private GameObject enterNameErrorObj;

	private bool alreadyAskedToRate;

	private int timeAlreadySaved;

	private Text[] statsUITitlesArray, statsUIValuesArray;

	private const int T_CUE_COUNT = 6;
	private int cuePTC = 2;

	public LayerMask tableSideLayerMask, boundingBoxLayerMask;

	/// <summary>
	/// A cue distance of 3.5 units.
	/// </summary>
	private const float CUE_MAX_DIST = 3.5f;

	private float cueDistance, aiCueAnimValue;
	private float cueRotValueX, cueRotValueY;
	private float cueRotTargetY, cueRotVelY;
	private Vector3 cueSetPosAnimVel;
	private Vector3 cueSetPosRotAnimVel;

	private Text selectCueTitleText;
	private Transform[] selectCueBtnObjsTrans;
	private Transform selectCueSelectedObjTrans, selectStrikerSelectedObjTrans;
	private Transform[] selectStrikerBtnObjsTrans, selectStrikerMeshTrans;

	private GameObject[] cuesObjArray;
	private Transform cueParentObjTransform, cueObjectTransform, cueGroupTransform;
	private Transform cueSetPosTransform, cueSetPosHoldingParentTrans, cueSetPosHoldingRotatorTrans;
	private Transform cueShadowTransform;
	private GameObject cueShadowMesh;
	private LineRenderer cueShadowLineRend;

	private GameObject cueSelectParentObj;
	private GameObject[] cueSelCuesObjArray;

	private bool cueFadeOutStarted;		// 'cueFadeOutStarted' is valid only when 'cameraMode' is set as CAM_NORMAL
	private float cueFadeVal;
	private Renderer cueToFadeRend;

	private Coroutine blurCoroutine;

	public static bool adsRemoved;
	public static int adDisplacement;

	private bool firstEntryAdShown;

	private int challRoundsPlayed;

	private GameObject iapLoadingObj, iapParentObj;
	private Text removeAdsBtnText;

	private bool levelLoadingDone;

	private GameObject firstLoadingParentObj;

	public AudioSource pocket_SP, strikePlayerBall_SP, inType;
	public AudioSource[] uiAS;
	public AudioClip pocket_SC, type_BOT, type_HIT, ballGoInSound, ballGoInSoundOrange, noBallGo, con_LOS;
	public AudioClip[] strikePlayerBalls;
	public GameObject trail, getPoint_particle, getPoint_UI, gameTitle, clockObject, cueBallGO, goalBanner;
	public Rigidbody rB, cueRB;
	public float holesUpPointEnterRise;
	public int nPlayers;
	public BallScript[] box1;
	public TableRotateOrDimen tween;
	public MainGUI mGUI;
	/// <summary>
	/// Indexed by ball number, 0 being the cue ball.
	/// </summary>
	public string[] nameBalls;

	/// <summary>
	/// These flags are plain fields with no initializer, so all but bShotOver start false.
	/// </summary>
	internal bool bondingBreaking, isPlaying, trailOn, innerCueMarkerDisabled, isStuckToBall, predatorAndBigBall;
	internal bool whiteScored, hasBreakBroken, blackCHit, hbptF, isTableRotating, settingUp, testing, bIsOnline, bBallsMoving;
	internal bool bShotOver = true;
	/// <summary>
	/// curPlayerIndex indexes points and bigTokenEarned, so it must stay below nPlayers.
	/// hitted_ball_no is the box1 index last recorded by EndsBallRun.
	/// </summary>
	internal int playerScored, curPlayerIndex, currentLevel, hitted_ball_no, old_end_ball_no;
	internal float firstTwoTimer;
	/// <summary>
	/// hitsAfterBigger always has three slots, while bigTokenEarned stays null until Awake sizes it
	/// to nPlayers.
	/// </summary>
	internal bool[] hitsAfterBigger = new bool[3], bigTokenEarned;
	internal int[] points;
	/// <summary>
	/// The name of a ball that does not count, null for none.
	/// </summary>
	internal string uncountedBallName;

	/// <summary>
	/// Static fields belong to the type rather than a scene object, so their values survive when a
	/// new MainScript is created, for example after a scene reload.
	/// </summary>
	internal static int gameCondition, score, level, coinBalance, bounceLoCo, end_ball_no;
	internal static bool pauseOn, whiteBallScored, goAhead;
	internal static bool soundOn = true;
	/// <summary>
	/// One Predator is shared by the whole type and is created when the type is first used, not in
	/// Awake.
	/// </summary>
	internal static Predator predator = new Predator();
	/// <summary>
	/// The tray slots that potted balls are racked on, one ball apart.
	/// </summary>
	internal static Vector3[] pocketPositions = Enumerable.Range(0, 23).Select(i => new Vector3(i * 0.6f - 4.5f, -1f, 9f)).ToArray();

	/// <summary>
	/// All times are in seconds. AFTER_POT_DELAY is 1 and TWEEN_TIME is 0.3; BIG_BALL_RISE (1) and
	/// CUSHION_DROOP (0.05) are local-space height changes.
	/// </summary>
	private const float AFTER_POT_DELAY = 1f, TWEEN_TIME = 0.3f, BIG_BALL_RISE = 1f, CUSHION_DROOP = 0.05f;

	/// <summary>
	/// The rival that is passed between players; ball is the player holding it.
	/// </summary>
	internal class Predator
	{
		/// <summary>
		/// Holds a ball number.
		/// </summary>
		public int ball;
		internal int adjustStep;

		/// <summary>
		/// Adds one to adjustStep on each call; nothing in this class bounds it or resets it.
		/// </summary>
		public void incAdjust()
		{
			adjustStep++;
		}
	}

	/// <summary>
	/// Each Awake reallocates points and bigTokenEarned, so scores and tokens start at zero and
	/// false. nPlayers comes from the inspector and must be set first. With 0 players the arrays
	/// are empty, AddPoint throws IndexOutOfRangeException and AdvanceBigRush throws
	/// DivideByZeroException from the modulo.
	/// </summary>
	private void Awake()
	{
		sInstance = this;
		points = new int[nPlayers];
		bigTokenEarned = new bool[nPlayers];
		// The new objects are not stored in any field here; Update reaches them only through
		// TimeTrialMode.instance and MatrixMode.instance. Passing this gives each helper this
		// component.
		new TimeTrialMode(this);
		new MatrixMode(this);
	}

	/// <summary>
	/// Per-frame dispatch, where at most one mode helper runs in a given frame.
	/// </summary>
	private void Update()
	{
		if (modeType == MODE_TYPE.TIME_TRIAL)
		{
			TimeTrialMode.instance.TimeTrialUpdate();
		}
		else if (modeType == MODE_TYPE.MATRIX)
		{
			MatrixMode.instance.MatrixModeUpdate();
		}
	}

	/// <summary>
	/// True when g ends a ball's run; a ball of box1 becomes the hit ball.
	/// </summary>
	internal bool EndsBallRun(GameObject g)
	{
		int ballNo = Array.FindIndex(box1, b => b.gameObject == g);
		if (ballNo >= 0)
		{
			hitted_ball_no = ballNo;
		}
		return g.tag == "Holes" || g.tag == "Floor";
	}

	/// <summary>
	/// Adds one to the current player's entry. This relies on Awake having sized points and on
	/// curPlayerIndex being in range.
	/// </summary>
	internal void AddPoint()
	{
		points[curPlayerIndex]++;
	}

	/// <summary>
	/// Only sets the two flags; no UI, sound or score change happens here.
	/// </summary>
	internal void LostGame()
	{
		bGameComplete = true;
		isPlaying = false;
	}

	/// <summary>
	/// Returns ball-in-hand as 1 or 0 rather than a bool.
	/// </summary>
	internal int BallInHandState()
	{
		return bBallInHand ? 1 : 0;
	}

	/// <summary>
	/// Static entry point that works on the instance stored by Awake.
	/// </summary>
	internal static void TurnOffRendOrCol()
	{
		instanceValue.ShowCue(false);
	}

	/// <summary>
	/// Switching both the renderer and the collider means a hidden cue is also left out of physics.
	/// GetComponent returns null when cueRB lacks either component, and the line then throws.
	/// </summary>
	private void ShowCue(bool show)
	{
		cueRB.GetComponent<Renderer>().enabled = show;
		cueRB.GetComponent<Collider>().enabled = show;
	}

	/// <summary>
	/// Stops every source in uiAS and then inType; sources that are not playing are unaffected.
	/// </summary>
	internal static void StopSounds()
	{
		foreach (AudioSource source in instanceValue.uiAS)
		{
			source.Stop();
		}
		instanceValue.inType.Stop();
	}

	/// <summary>
	/// Must be run with StartCoroutine. After the delay the ball is either switched off and the
	/// coroutine ends, or it is moved to pos with its linear velocity cleared. Angular velocity is
	/// left unchanged, and setting transform.position moves the body instantly rather than through
	/// physics.
	/// </summary>
	internal IEnumerator RecycleBalls(GameObject ball, Vector3 pos, float delay, bool removeBall = false)
	{
		yield return new WaitForSeconds(delay);
		if (removeBall)
		{
			ball.SetActive(false);
			yield break;
		}
		ball.transform.position = pos;
		ball.GetComponent<Rigidbody>().velocity = Vector3.zero;
	}

	/// <summary>
	/// After AFTER_POT_DELAY it hides the point UI and brings the cue back.
	/// </summary>
	private IEnumerator noBallMissed()
	{
		yield return new WaitForSeconds(AFTER_POT_DELAY);
		getPoint_UI.SetActive(false);
		ShowCue(true);
	}

	/// <summary>
	/// After AFTER_POT_DELAY it hides the first child of gameTitle, which throws if gameTitle has
	/// no children. Play resumes only then, because isPlaying is set afterwards.
	/// </summary>
	private IEnumerator TweenStart()
	{
		yield return new WaitForSeconds(AFTER_POT_DELAY);
		gameTitle.transform.GetChild(0).gameObject.SetActive(false);
		isPlaying = true;
		ShowCue(true);
	}

	/// <summary>
	/// Uses a literal 1 second, so changing AFTER_POT_DELAY does not change how long the banner
	/// shows.
	/// </summary>
	internal IEnumerator ShowGoal()
	{
		goalBanner.SetActive(true);
		yield return new WaitForSeconds(1f);
		goalBanner.SetActive(false);
	}

	/// <summary>
	/// Clears the token of the player whose turn is ending, because curPlayerIndex is read before
	/// it changes, and then moves the turn on cyclically. With 3 players, index 2 becomes (2 + 1) %
	/// 3 = 0.
	/// </summary>
	internal IEnumerator AdvanceBigRush()
	{
		yield return new WaitForSeconds(AFTER_POT_DELAY);
		bigTokenEarned[curPlayerIndex] = false;
		curPlayerIndex = (curPlayerIndex + 1) % nPlayers;
	}

	/// <summary>
	/// Brings back the next ball at its current size.
	/// </summary>
	internal void incOneBallAgainNormal()
	{
		IncOneBallAgain(1f);
	}

	/// <summary>
	/// Brings back the next ball at double its current size.
	/// </summary>
	internal void incOneBallAgainBig()
	{
		IncOneBallAgain(2f);
	}

	/// <summary>
	/// Picks the first inactive ball in box1 order and does nothing when every ball is active. The
	/// scale multiplies the current localScale, so it compounds: a ball revived big twice goes from
	/// 1 to 2 and then to 4.
	/// </summary>
	private void IncOneBallAgain(float scale)
	{
		BallScript ball = box1.FirstOrDefault(b => !b.gameObject.activeSelf);
		if (ball != null)
		{
			ball.transform.localScale *= scale;
			ball.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// This method has no yield, so it is not an iterator. The target height is fixed when it is
	/// called, while the starting height is read only when the returned enumerator first runs.
	/// "rise" lifts rB by 1 unit and any other string lowers it by 1 unit.
	/// </summary>
	internal IEnumerator TweenBigBallU(string dir)
	{
		Transform ball = rB.transform;
		return TweenLocalPosition(ball, ball.localPosition + Vector3.up * (dir == "rise" ? BIG_BALL_RISE : -BIG_BALL_RISE));
	}

	/// <summary>
	/// Clears linear velocity only; angular velocity is kept.
	/// </summary>
	internal void stayAtNextPosition()
	{
		rB.velocity = Vector3.zero;
	}

	/// <summary>
	/// Inside a Unity coroutine, yielding an IEnumerator runs it to completion first. The cushion
	/// therefore sinks 0.05 over 0.3 s and then returns to the position saved at the start, about
	/// 0.6 s in total.
	/// </summary>
	internal IEnumerator TweenCushionDroop(GameObject cushion)
	{
		Transform t = cushion.transform;
		Vector3 pos = t.localPosition;
		yield return TweenLocalPosition(t, pos - Vector3.up * CUSHION_DROOP);
		yield return TweenLocalPosition(t, pos);
	}

	/// <summary>
	/// Lerps linearly from the position at the first step to the target, taking one step per frame.
	/// The first frame sets t.localPosition to its own value, since time starts at 0. The loop
	/// stops once the summed deltaTime reaches 0.3, which is about 18 frames at 60 fps. The final
	/// assignment then snaps to the exact target, because the last fraction stays below 1.
	/// </summary>
	private IEnumerator TweenLocalPosition(Transform t, Vector3 to)
	{
		Vector3 from = t.localPosition;
		for (float time = 0f; time < TWEEN_TIME; time += Time.deltaTime)
		{
			t.localPosition = Vector3.Lerp(from, to, time / TWEEN_TIME);
			yield return null;
		}
		t.localPosition = to;
	}
}
