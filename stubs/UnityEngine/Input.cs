// Stand-in for Unity's Input: what the host set for this frame.
namespace UnityEngine
{
	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }
		internal static bool buttonDown, buttonUp;
		internal static KeyCode key;

		public static bool GetMouseButtonDown (int button)
		{
			return button == 0 && buttonDown;
		}

		public static bool GetMouseButtonUp (int button)
		{
			return button == 0 && buttonUp;
		}

		public static bool GetKeyDown (KeyCode code)
		{
			return code != KeyCode.None && key == code;
		}
	}
}
