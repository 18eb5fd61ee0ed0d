// Stand-in for the Simple Waypoint System's splineMove: moves its object through its waypoints
// at its speed once StartMove has made the tween, while that is not paused.
using UnityEngine;

namespace SWS
{
	public class splineMove : MonoBehaviour
	{
		public Vector3[] waypoints = new Vector3[0];
		public float speed = 5;
		public Tweener tween;
		int currentPoint;

		public void StartMove ()
		{
			tween = new Tweener ();
			currentPoint = 0;
		}

		public void Pause ()
		{
			tween.isPaused = true;
		}

		public void Resume ()
		{
			tween.isPaused = false;
		}

		void Update ()
		{
			if (tween == null || tween.isPaused || currentPoint >= waypoints.Length) {
				return;
			}
			transform.position = Vector3.MoveTowards (transform.position, waypoints [currentPoint], speed * Time.deltaTime);
			if (Vector3.Distance (transform.position, waypoints [currentPoint]) == 0) {
				currentPoint++;
			}
		}
	}
}
