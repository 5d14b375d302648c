// Stand-in for Unity Standard Assets' VignetteAndChromaticAberration image effect: keeps the intensity the
// game reads and writes; nothing is rendered.
namespace UnityStandardAssets.ImageEffects
{
	public class VignetteAndChromaticAberration : UnityEngine.MonoBehaviour
	{
		public float intensity;
	}
}
