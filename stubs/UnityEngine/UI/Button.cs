// Stand-in for Unity UI's Button: its onClick event, invoked when the host presses it.
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Button : MonoBehaviour
	{
		public UnityEvent onClick = new UnityEvent ();
	}
}
