// Stand-in for the Flurry analytics service: prints each event it is told of.
using System;

public class FlurryAgent
{
	public static readonly FlurryAgent Instance = new FlurryAgent ();

	public void logEvent (string eventName)
	{
		Console.WriteLine ("FlurryAgent.logEvent(" + eventName + ")");
	}
}
