// Stand-in for Unity's RenderSettings: holds the scene's sky and ambient light.
namespace UnityEngine
{
	public static class RenderSettings
	{
		public static Material skybox;
		public static Color ambientLight;
	}
}
