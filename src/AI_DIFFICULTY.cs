/// <summary>
/// Difficulty levels for the computer opponent, ordered from easy to hard.
/// </summary>
public enum AI_DIFFICULTY
{
	EASY = 0,
	MEDIUM = 1,
	HARD = 2
}
