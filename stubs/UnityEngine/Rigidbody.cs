// Stand-in for Unity's Rigidbody: holds its state; nothing is simulated.
namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public bool isKinematic;
		public Vector3 velocity;
		public Vector3 angularVelocity;
	}
}
