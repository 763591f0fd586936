using UnityEngine;

/// <summary>
/// Holds the state for a component that renders a reflection. It caches transform, renderer and
/// camera references for the object, for a reflection camera and for the main camera. It has
/// Inspector-set options for texture size, clip-plane offset, reflected layers and pixel lights. It
/// also keeps a render texture along with its previous size.
/// </summary>
public class DiffuseReflection : MonoBehaviour
{
	private Transform thisTransform;

	private Renderer thisRenderer;

	private Camera cameraReflectionCam;

	private Transform cameraReflectionTrans;

	private Camera cameraMainCam;

	private Transform cameraMainTrans;

	public bool m_DisablePixelLights;

	public int m_TextureSize;

	public float m_ClipPlaneOffset;

	public LayerMask m_ReflectLayers;

	private RenderTexture m_ReflectionTexture;

	private int m_OldReflectionTextureSize;

	/// <summary>
	/// Static, so a single flag is shared by every instance of this component.
	/// </summary>
	private static bool s_InsideRendering;
}
