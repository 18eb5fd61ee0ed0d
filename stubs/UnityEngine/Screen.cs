// Stand-in for Unity's Screen: the 800x480 landscape screen of the design.
namespace UnityEngine
{
	public static class Screen
	{
		public static int width { get { return 800; } }
		public static int height { get { return 480; } }
		public static ScreenOrientation orientation { get; set; }
	}
}
