using UnityEngine;

/// <summary>
/// An Inspector-filled asset holder. It has sprites for the guide and control choices, table
/// textures and patterns, music tracks, and clips for cue-ball, pocket, ball and rail hits and for
/// winning.
/// </summary>
public class ResourcesRP3D : MonoBehaviour
{
	public Sprite[] guideSelectionTex;

	public Sprite[] controlsTexArray;

	public Texture[] tableTextures;

	public Texture[] tablePatterns;

	public AudioClip[] musicsArray;

	public AudioClip buttonClickSound;

	public AudioClip[] cueballHitSounds;

	public AudioClip[] ballPocketSounds;

	public AudioClip[] ballsHitSound;

	public AudioClip railHitSoundClip;

	public AudioClip gameWinSound;
}
