// Stand-ins for the Unity enumerations that the scripts name.
namespace UnityEngine
{
	public enum KeyCode { None, Escape, UpArrow }

	public enum FontStyle { Normal, Bold }

	public enum ScreenOrientation { Unknown, LandscapeLeft }

	public enum RuntimePlatform { LinuxPlayer, Android }

	public enum NavMeshPathStatus { PathComplete }

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
}
