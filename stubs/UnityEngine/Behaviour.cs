// Stand-in for Unity's Behaviour: a component that can be enabled, and that the frames drive.
namespace UnityEngine
{
	public class Behaviour : Component
	{
		public bool enabled = true;
		internal bool awoken, live, started;
	}
}
