// Stand-in for Unity's immediate-mode GUI: what is drawn is recorded for the host, and a button is
// clicked when the mouse button is released inside it this frame.
namespace UnityEngine
{
	public static class GUI
	{
		public static bool enabled = true;
		public static GUISkin skin;

		public static void Box (Rect position, string text)
		{
			Record ("Box", position, text);
		}

		public static void Label (Rect position, string text)
		{
			Record ("Label", position, text);
		}

		public static void DrawTexture (Rect position, Texture2D image)
		{
			Record ("DrawTexture", position, image.name);
		}

		public static bool Button (Rect position, string text)
		{
			Record ("Button", position, text);
			Vector3 mouse = Input.mousePosition;
			return enabled && Input.GetMouseButtonUp (0) && position.Contains (new Vector2 (mouse.x, Screen.height - mouse.y));
		}

		static void Record (string kind, Rect position, string text)
		{
			Engine.Drawn.Add (kind + " " + position + " " + text + (skin ? " skin " + skin.name : "") + (enabled ? "" : " disabled"));
		}
	}
}
