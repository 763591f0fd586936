/// <summary>
/// Aiming-guide options, ranging from no guide to a long one.
/// </summary>
public enum GUIDE_TYPE
{
	NO = 0,
	MED = 1,
	FULL = 2,
	LONG = 3
}
