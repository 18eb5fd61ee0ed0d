using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Base of the tests: each starts from a cleared scene, cleared prefs and normal time, and drives
/// the example host with its typed commands.
/// </summary>
public abstract class HostTest
{
	protected readonly StringWriter output = new StringWriter ();

	protected HostTest ()
	{
		Console.SetOut (output);
		PlayerPrefs.DeleteAll ();
		Engine.ClearScene (-1, "");
		Time.timeScale = 1;
		LevelEnder.level = 0;
		GameConstants.Delivered = false;
	}

	protected void Run (params string[] lines)
	{
		foreach (string line in lines) {
			Program.Run (line);
		}
	}

	protected static GameObject Named (string name)
	{
		return Engine.Objects.First (o => o.name == name);
	}

	protected static T Get<T> (string name) where T : class
	{
		return Named (name).GetComponent<T> ();
	}

	protected static object Field (object target, string name)
	{
		return target.GetType ().GetField (name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue (target);
	}

	protected bool Printed (string text)
	{
		return output.ToString ().Contains (text);
	}
}
