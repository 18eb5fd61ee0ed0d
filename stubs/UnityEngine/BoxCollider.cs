// Stand-in for Unity's BoxCollider: a box of a size around its object's position.
namespace UnityEngine
{
	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3 (1, 1, 1);
	}
}
