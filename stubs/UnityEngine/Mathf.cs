// Stand-in for Unity's Mathf.
using System;

namespace UnityEngine
{
	public static class Mathf
	{
		public const float Infinity = float.PositiveInfinity;
		public static readonly float Epsilon = float.Epsilon;

		public static float Abs (float f)
		{
			return Math.Abs (f);
		}

		public static int Max (int a, int b)
		{
			return Math.Max (a, b);
		}

		public static float Lerp (float a, float b, float t)
		{
			return a + (b - a) * Math.Clamp (t, 0, 1);
		}
	}
}
