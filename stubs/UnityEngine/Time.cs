// Stand-in for Unity's Time: each frame is 0.02 s of game time, scaled by timeScale.
namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}
}
