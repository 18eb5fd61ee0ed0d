// Stand-in for Unity's AudioClip: a named blank asset.
namespace UnityEngine
{
	public class AudioClip : Object
	{
	}
}
