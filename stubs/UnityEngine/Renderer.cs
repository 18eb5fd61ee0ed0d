// Stand-in for Unity's Renderer: draws nothing; only whether it is enabled.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
	}
}
