// Stand-in for Unity's Sprite: a blank image with its rect.
namespace UnityEngine
{
	public class Sprite : Object
	{
		public Rect rect;
	}
}
