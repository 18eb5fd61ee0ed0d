// Stand-in for Unity's Resources: there are no asset files, so a load gives a blank asset of the
// asked type named by its path.
using System;

namespace UnityEngine
{
	public static class Resources
	{
		public static Object Load (string path, Type systemTypeInstance)
		{
			Object asset = (Object)Activator.CreateInstance (systemTypeInstance);
			asset.name = path;
			return asset;
		}
	}
}
