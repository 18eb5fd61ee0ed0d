// Stand-ins for the Unity enumerations that the scripts name.
namespace UnityEngine
{
	public enum KeyCode { None, Escape, UpArrow, DownArrow, LeftArrow, RightArrow, Space, Return }

	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

	public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation }

	public enum RuntimePlatform { LinuxPlayer, WindowsPlayer, OSXPlayer, Android, IPhonePlayer }

	public enum NavMeshPathStatus { PathComplete, PathPartial, PathInvalid }

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
}
