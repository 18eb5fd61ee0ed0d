// Stand-in for Unity's Camera: a plain orthographic view along +z, one world unit a pixel, the
// camera's position at the centre of the screen.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public static Camera main {
			get {
				GameObject o = Engine.objects.Find (g => g.tag == "MainCamera" && g.activeInHierarchy && g.GetComponent<Camera> () != null && g.GetComponent<Camera> ().enabled);
				return o == null ? null : o.GetComponent<Camera> ();
			}
		}

		public Vector3 WorldToScreenPoint (Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3 (p.x - c.x + Screen.width / 2, p.y - c.y + Screen.height / 2, p.z - c.z);
		}

		public Ray ScreenPointToRay (Vector3 p)
		{
			Vector3 c = transform.position;
			return new Ray (new Vector3 (p.x - Screen.width / 2 + c.x, p.y - Screen.height / 2 + c.y, c.z), new Vector3 (0, 0, 1));
		}
	}
}
