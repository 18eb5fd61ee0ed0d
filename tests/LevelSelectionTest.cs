/*
 * Drives the level-selection scene through scripted Run commands and checks what it produces.
 * Covered: which lock icons show, where the buttons come to rest, which lifecycle calls reach the
 * ad service, which level settings are stored in PlayerPrefs before the gameplay scene loads, and
 * the back button. Each test sets its starting state with commands that write prefs, load a scene,
 * advance frames, press buttons or send messages.
 */
using UnityEngine;
using Xunit;

public class LevelSelectionTest : HostTest
{
	[Fact]
	public void ScreenHidesUnlockedLocksSlidesButtonsAndTellsTheAdService ()
	{
		Run ("pref Levels Unlocked 3", "load LevelSelection", "frames 25");
		Assert.True (Named ("Level1").transform.GetChild (0).gameObject.activeSelf);
		// With three levels unlocked, Level3's first child is hidden while Level4's stays shown.
		Assert.False (Named ("Level3").transform.GetChild (0).gameObject.activeSelf);
		Assert.True (Named ("Level4").transform.GetChild (0).gameObject.activeSelf);
		// After 25 frames the buttons are expected to rest at these local y values.
		Assert.Equal (144, Named ("Level4").transform.localPosition.y);
		Assert.Equal (-23, Named ("Level5").transform.localPosition.y);
		Assert.Equal (-185, Named ("Level10").transform.localPosition.y);
		// Each lifecycle message must be forwarded to the ad service, which the test sees as
		// printed log lines.
		Run ("send LevelSelection OnApplicationPause true", "send LevelSelection OnApplicationResume", "send LevelSelection OnApplicationQuit");
		Assert.True (Printed ("MelrovikAds.logScreen(Level Selection Scene)"));
		Assert.True (Printed ("MelrovikAds.onApplicationPause(True)"));
		Assert.True (Printed ("MelrovikAds.onApplicationResume()"));
		Assert.True (Printed ("MelrovikAds.onApplicationQuit()"));
	}

	[Fact]
	public void UnlockedLevelIsStoredAndLoadedLockedOneIgnored ()
	{
		// Level4 is beyond the three unlocked levels, so pressing it leaves Selected Level at 0
		// and the loading screen hidden.
		Run ("pref Levels Unlocked 3", "load LevelSelection", "press Level4");
		Assert.Equal (0, PlayerPrefs.GetInt ("Selected Level"));
		Assert.False (Named ("LoadingScreen").activeSelf);
		// Sending index 3 directly removes the Music object and shows the loading screen. One
		// frame later Level01 is loaded, with that level's objective, stop count, passenger count
		// and time stored.
		Named ("LevelSelection").SendMessage ("LevelButtonClick", 3);
		Assert.Null (GameObject.FindGameObjectWithTag ("Music"));
		Assert.True (Named ("LoadingScreen").activeSelf);
		Program.Frame ();
		Assert.Equal ("Level01", Application.loadedLevelName);
		Assert.Equal (3, PlayerPrefs.GetInt ("Selected Level"));
		Assert.Equal ("Pick up the tourist and drop them to the hill top", PlayerPrefs.GetString ("Objective"));
		Assert.Equal (2, PlayerPrefs.GetInt ("Bus Stops Count"));
		Assert.Equal (4, PlayerPrefs.GetInt ("Passengers Count"));
		Assert.Equal (320, PlayerPrefs.GetInt ("Level Time"));
	}

	[Fact]
	public void BackLoadsTheMainMenu ()
	{
		// Back needs no unlocked-level pref to work.
		Run ("load LevelSelection", "press Back");
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}
}
