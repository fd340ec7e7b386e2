// Stand-in for Unity's UI image (UnityEngine.UI.Image); Unity is not rebuilt and nothing is drawn.
namespace UnityEngine.UI
{
	public class Image : MonoBehaviour
	{
		public Color color;
	}
}
