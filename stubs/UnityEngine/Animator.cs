// Stand-in for Unity's Animator: holds its bool parameters.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		public SortedDictionary<string, bool> parameters = new SortedDictionary<string, bool> ();

		public void SetBool (string name, bool value)
		{
			// Unlike Unity, this stores names that no controller defines.
			parameters [name] = value;
		}

		public bool GetBool (string name)
		{
			bool value;
			return parameters.TryGetValue (name, out value) && value;
		}
	}
}
