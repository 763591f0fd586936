using UnityEngine;

/// <summary>
/// An Inspector-filled asset holder with guide and control sprites, table textures and patterns,
/// music, and clips for hits, pockets, rails and winning. It also has border textures and cubemaps
/// for the borders and legs.
/// </summary>
public class ResourcesRS3D : MonoBehaviour
{
	public Sprite[] guideSelectionTex;

	public Sprite[] controlsTexArray;

	public Texture[] borderTextures;

	public Texture[] tableTextures;

	public Texture[] tablePatterns;

	public Texture[] borderCubemaps;

	public Texture[] legsCubemaps;

	public AudioClip[] musicsArray;

	public AudioClip buttonClickSound;

	public AudioClip[] cueballHitSounds;

	public AudioClip[] ballPocketSounds;

	public AudioClip[] ballsHitSound;

	public AudioClip railHitSoundClip;

	public AudioClip gameWinSound;
}
