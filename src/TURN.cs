/// <summary>
/// Names which of two players acts; PLAYER_1 is 0, PLAYER_2 is 1.
/// </summary>
public enum TURN
{
	PLAYER_1,
	PLAYER_2
}
