// Stand-in for Unity's ContactPoint: the two colliders that touch.
namespace UnityEngine
{
	public struct ContactPoint
	{
		public Collider thisCollider;
		public Collider otherCollider;
	}
}
