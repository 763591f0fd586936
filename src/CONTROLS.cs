/// <summary>
/// Ways the player can aim and set the power of a shot.
/// </summary>
public enum CONTROLS
{
	DRAG_N_RELEASE = 0,
	SET_POWER = 1,
	DRAG_CUE = 2,
	POWER_FLICK = 3
}
