/// <summary>
/// Match types, including practice, timed and challenge play.
/// </summary>
public enum MODE_TYPE
{
	VS_CPU = 0,
	VS_HUMAN = 1,
	PRACTICE = 2,
	TIME_TRIAL = 3,
	MATRIX = 4,
	CHALLENGES = 5
}
