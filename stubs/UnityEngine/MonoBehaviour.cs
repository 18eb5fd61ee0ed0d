// Stand-in for Unity's MonoBehaviour: a script whose methods the frames call by name.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal readonly List<Coroutine> routines = new List<Coroutine> ();

		public static void print (object message)
		{
			Debug.Log (message);
		}

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine (routine);
			routines.Add (coroutine);
			Engine.Step (this, coroutine);
			return coroutine;
		}

		public Coroutine StartCoroutine (string methodName)
		{
			return StartCoroutine ((IEnumerator)Engine.Method (GetType (), methodName).Invoke (this, null));
		}

		public void StopAllCoroutines ()
		{
			routines.Clear ();
		}

		public void Invoke (string methodName, float time)
		{
			Engine.invokes.Add (new Coroutine (null) { owner = this, method = methodName, time = Time.time + time });
		}
	}
}
