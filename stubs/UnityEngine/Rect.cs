// Stand-in for Unity's Rect: a screen rectangle in GUI coordinates.
namespace UnityEngine
{
	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString ()
		{
			// Prints the four fields as bare whole numbers, unlike Unity's Rect, whose ToString
			// labels each field and shows two decimals.
			return string.Format ("({0:F0}, {1:F0}, {2:F0}, {3:F0})", x, y, width, height);
		}
	}
}
