// Stand-in for Unity's Texture2D: a blank image of a size.
namespace UnityEngine
{
	public class Texture2D : Object
	{
		public int width, height;

		public Texture2D (int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}
}
