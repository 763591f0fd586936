using UnityEngine;

/// <summary>
/// An asset holder for guide and control sprites, music, and hit, pocket, rail and win sounds. It
/// has no table textures.
/// </summary>
public class ResourcesC3D : MonoBehaviour
{
	public Sprite[] guideSelectionTex;

	public Sprite[] controlsTexArray;

	public AudioClip[] musicsArray;

	public AudioClip buttonClickSound;

	public AudioClip[] cueballHitSounds;

	public AudioClip[] ballPocketSounds;

	public AudioClip[] ballsHitSound;

	public AudioClip railHitSoundClip;

	public AudioClip gameWinSound;
}
