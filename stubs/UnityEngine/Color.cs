// Stand-in for Unity's Color.
namespace UnityEngine
{
	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color gray { get { return new Color (0.5f, 0.5f, 0.5f, 1); } }
		public static Color grey { get { return gray; } }
	}
}
