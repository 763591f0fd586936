/// <summary>
/// Game rule sets. Total, which is implicitly 5, counts the modes listed before it.
/// </summary>
public enum GAME_MODE
{
	EIGHT_BALL = 0,
	NINE_BALL = 1,
	SNOOKER = 2,
	UK_EIGHT_BALL = 3,
	CARROM = 4,
	Total
}
