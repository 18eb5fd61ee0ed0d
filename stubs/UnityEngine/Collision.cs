// Stand-in for Unity's Collision: the contacts of a collision the host delivers.
namespace UnityEngine
{
	public class Collision
	{
		public ContactPoint[] contacts;
	}
}
