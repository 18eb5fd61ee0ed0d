// Stand-in for Unity's Collider: the part of an object that physics events name.
namespace UnityEngine
{
	public class Collider : Component
	{
	}
}
