// Stand-in for Unity's Material: a named blank asset.
namespace UnityEngine
{
	public class Material : Object
	{
	}
}
