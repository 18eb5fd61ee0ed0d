// Stand-in for Unity UI's Image: holds its sprite and fill.
namespace UnityEngine.UI
{
	public class Image : MonoBehaviour
	{
		public Sprite sprite;
		public float fillAmount = 1;
		public Vector2 size;

		public void SetNativeSize ()
		{
			if (sprite) {
				size = new Vector2 (sprite.rect.width, sprite.rect.height);
			}
		}
	}
}
