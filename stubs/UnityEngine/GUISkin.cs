// Stand-in for Unity's GUISkin: the styles of a GUI look.
namespace UnityEngine
{
	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle ();
		public GUIStyle button = new GUIStyle ();
	}
}
