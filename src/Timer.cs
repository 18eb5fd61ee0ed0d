using UnityEngine;

/// <summary>
/// Game time since the last restart; Toggle is true once interval has passed, and restarts it.
/// </summary>
public class Timer : MonoBehaviour
{
		public float interval = 5;
		private float startTime;

		public void Start ()
		{
				reset ();
		}

		public void reset ()
		{
				startTime = Time.time;
		}

		public float GetElapsedSeconds ()
		{
				return Time.time - startTime;
		}

		public bool Toggle ()
		{
				if (GetElapsedSeconds () >= interval) {
						reset ();
						return true;
				}
				return false;
		}
}
