// Stand-in for Unity's Coroutine: a running routine, or a pending Invoke, and when it goes on.
using System.Collections;

namespace UnityEngine
{
	public class Coroutine
	{
		internal readonly IEnumerator routine;
		internal MonoBehaviour owner;
		internal string method;
		internal float time;
		internal int frame;

		internal Coroutine (IEnumerator routine)
		{
			this.routine = routine;
		}
	}
}
