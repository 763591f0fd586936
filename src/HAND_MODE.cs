/// <summary>
/// Which hand the player uses, right or left.
/// </summary>
public enum HAND_MODE
{
	RIGHT = 0,
	LEFT = 1
}
