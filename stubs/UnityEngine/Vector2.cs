// Stand-in for Unity's Vector2: a point on the screen.
namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public override string ToString ()
		{
			return string.Format ("({0:F2}, {1:F2})", x, y);
		}
	}
}
