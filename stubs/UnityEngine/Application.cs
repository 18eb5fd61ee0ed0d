// Stand-in for Unity's Application: a scene load is handed to the host after the frame.
using System;

namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }
		public static RuntimePlatform platform { get; set; }
		public static bool isEditor { get { return false; } }

		public static void LoadLevel (string name)
		{
			Engine.loadRequest = name;
		}

		public static void LoadLevel (int index)
		{
			Engine.loadRequest = index;
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine ("OpenURL " + url);
		}
	}
}
