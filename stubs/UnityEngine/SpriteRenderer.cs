// Stand-in for Unity's SpriteRenderer: holds the sprite it shows.
namespace UnityEngine
{
	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}
}
