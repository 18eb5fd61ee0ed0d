// Stand-in for the tween that the Simple Waypoint System's movers run: whether it is paused.
namespace SWS
{
	public class Tweener
	{
		public bool isPaused;
	}
}
