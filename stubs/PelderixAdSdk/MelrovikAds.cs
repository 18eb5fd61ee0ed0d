// Stand-in for the PelderixAdSdk ad service: shows no ad, and prints each call with its argument.
using System;

namespace PelderixAdSdk
{
	public static class MelrovikAds
	{
		static void Tell (string call, object argument)
		{
			Console.WriteLine ("MelrovikAds." + call + "(" + argument + ")");
		}

		public static void destroyBanners ()
		{
			Tell ("destroyBanners", "");
		}

		public static void getInterestitial (string placement)
		{
			Tell ("getInterestitial", placement);
		}

		public static void logScreen (string name)
		{
			Tell ("logScreen", name);
		}

		public static void onApplicationPause (bool pause)
		{
			Tell ("onApplicationPause", pause);
		}

		public static void onApplicationResume ()
		{
			Tell ("onApplicationResume", "");
		}

		public static void onApplicationQuit ()
		{
			Tell ("onApplicationQuit", "");
		}
	}
}
