// Stand-in for the Simple Waypoint System's navMove: walks its waypoints in a loop through the
// object's NavMeshAgent.
using UnityEngine;

namespace SWS
{
	public class navMove : MonoBehaviour
	{
		public Vector3[] waypoints = new Vector3[0];
		public int currentPoint;
		bool paused;
		NavMeshAgent agent;

		void Start ()
		{
			agent = GetComponent<NavMeshAgent> ();
			Resume ();
		}

		void Update ()
		{
			if (!paused && waypoints.Length > 0 && agent.remainingDistance <= agent.stoppingDistance) {
				currentPoint = (currentPoint + 1) % waypoints.Length;
				agent.SetDestination (waypoints [currentPoint]);
			}
		}

		// Stops following the path; the agent itself stops only when hardStop is true.
		public void Pause (bool hardStop)
		{
			paused = true;
			if (hardStop) {
				agent.Stop ();
			}
		}

		public void ChangeSpeed (float value)
		{
			agent.speed = value;
		}

		public void Resume ()
		{
			paused = false;
			if (waypoints.Length > 0) {
				agent.SetDestination (waypoints [currentPoint]);
			}
		}
	}
}
