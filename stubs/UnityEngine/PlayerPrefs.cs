// Stand-in for Unity's PlayerPrefs: the saved game, kept in memory.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object> ();

		public static int GetInt (string key, int defaultValue = 0)
		{
			object value;
			return values.TryGetValue (key, out value) && value is int ? (int)value : defaultValue;
		}

		public static string GetString (string key, string defaultValue = "")
		{
			object value;
			return values.TryGetValue (key, out value) && value is string ? (string)value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			values [key] = value;
		}

		public static void SetString (string key, string value)
		{
			values [key] = value;
		}

		/// <summary>
		/// Does nothing in this stub, which keeps prefs in memory; Unity writes them to disk.
		/// </summary>
		public static void Save ()
		{
		}

		public static void DeleteAll ()
		{
			values.Clear ();
		}
	}
}
