// Stand-in for Unity's NavMeshAgent: every path is straight and complete; each frame the agent
// moves toward its destination at its speed and stops on it.
namespace UnityEngine
{
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		public float stoppingDistance;
		public bool pathPending { get { return false; } }
		public NavMeshPathStatus pathStatus { get { return NavMeshPathStatus.PathComplete; } }
		bool hasDestination;
		Vector3 destination;

		public float remainingDistance {
			get { return hasDestination ? Vector3.Distance (transform.position, destination) : Mathf.Infinity; }
		}

		public bool SetDestination (Vector3 target)
		{
			destination = target;
			hasDestination = true;
			return true;
		}

		public void Stop ()
		{
			hasDestination = false;
		}

		void Update ()
		{
			if (hasDestination) {
				transform.position = Vector3.MoveTowards (transform.position, destination, speed * Time.deltaTime);
			}
		}
	}
}
