/*
 * Drives the car-selection scene with typed host commands and clicks at fixed screen points, then
 * checks the saved prefs, the scene that gets loaded and what the next frame draws. Each test
 * starts from the cleared scene, prefs and time that HostTest sets up, so the level and cash a
 * case needs are set with "pref" before the scene loads.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CarSelectionTest : HostTest
{
	/// <summary>
	/// Host click commands aimed at the scene's buttons and dialog answers; if a button or dialog
	/// moves on screen, these points must move with it or the clicks miss.
	/// </summary>
	const string Next = "click 750 180", Prev = "click 230 180", Back = "click 300 80", Play = "click 650 80";
	const string Yes = "click 310 165", No = "click 490 165", Ok = "click 400 165";

	// What the next frame draws, after a click's frame has handled it.
	bool Drawn (string text)
	{
		// A drawn line only has to contain the text, so a short text can also match inside a
		// longer label.
		Program.Frame ();
		return Engine.Drawn.Any (d => d.Contains (text));
	}

	[Fact]
	public void StartOwnsCarOneSavesItsStatsAndLoadsTheNextScene ()
	{
		// With no prefs set, loading the scene is expected to pass straight on to LevelSelection,
		// marking the first bus as owned and selected and saving its stats.
		Run ("load CarSelection");
		Assert.Equal ("LevelSelection", Application.loadedLevelName);
		Assert.Equal (1, PlayerPrefs.GetInt ("car1"));
		Assert.Equal ("bus1", PlayerPrefs.GetString ("selected_car"));
		Assert.Equal (20, PlayerPrefs.GetInt ("steer"));
		Assert.Equal (22, PlayerPrefs.GetInt ("engine"));
		Assert.Equal (250, PlayerPrefs.GetInt ("carscore"));
		// With level 9 saved, the expected log line shows the scene asking for level 10; that load
		// fails, so the scene stays on CarSelection.
		Run ("pref level 9", "load CarSelection");
		Assert.True (Printed ("Level '10' couldn't be loaded"));
		Assert.Equal ("CarSelection", Application.loadedLevelName);
	}

	[Fact]
	public void NextAndPrevSwitchTheBusAnimateTheBarsAndShowTheLock ()
	{
		Run ("pref level 9", "load CarSelection", Next);
		Assert.True (Named ("bus2").activeSelf);
		Assert.False (Named ("bus1").activeSelf);
		Assert.True (Drawn ("texture_lock"));
		// The line drawn at (32, 433 is one stat bar; after 60 more frames that line must differ,
		// which shows the bar is still moving toward the second bus's stats.
		string bar = Engine.Drawn.First (d => d.Contains ("(32, 433"));
		Run ("frames 60");
		Assert.NotEqual (bar, Engine.Drawn.First (d => d.Contains ("(32, 433")));
		Run (Prev);
		Assert.True (Named ("bus1").activeSelf);
		Assert.False (Drawn ("texture_lock"));
		Run (Back);
		Assert.Equal ("LevelSelection", Application.loadedLevelName);
		// Escape is expected to leave the scene the same way the Back button does.
		Run ("load CarSelection", "key Escape");
		Assert.Equal ("LevelSelection", Application.loadedLevelName);
	}

	[Fact]
	public void PlayLoadsTheLevelWithAnOwnedBusAndUnlocksALockedOne ()
	{
		// Unlocking the second bus takes cash from 40000 to the 9000 asserted below, which is a
		// price of 31000.
		Run ("pref level 5", "pref cash 40000", "load CarSelection", Next, Play);
		Assert.True (Drawn ("Unlock this bus?"));
		Run (Yes);
		Assert.Equal (1, PlayerPrefs.GetInt ("car2"));
		Assert.Equal (9000, PlayerPrefs.GetInt ("cash"));
		Run (Play);
		Assert.Equal ("Level03", Application.loadedLevelName);
		Assert.Equal ("bus2", PlayerPrefs.GetString ("selected_car"));
		// The second bus saves an engine stat of 32, where the first saves 22.
		Assert.Equal (32, PlayerPrefs.GetInt ("engine"));
	}

	[Fact]
	public void UnlockWithoutCashShowsTheCashDialogWhoseOkClosesIt ()
	{
		// 1000 cash is below the 31000 unlock price, so Yes opens the cash dialog instead of
		// unlocking.
		Run ("pref level 5", "pref cash 1000", "load CarSelection", Next, Play, Yes);
		Assert.True (Drawn ("Not enough cash"));
		Run (Ok);
		Assert.False (Drawn ("Not enough cash"));
		Assert.Equal (0, PlayerPrefs.GetInt ("car2"));
		// No only closes the unlock dialog; it neither unlocks the bus nor leaves the scene.
		Run (Play, No);
		Assert.False (Drawn ("Unlock this bus?"));
		Assert.Equal ("CarSelection", Application.loadedLevelName);
	}

	[Fact]
	public void CheckCarUnlockStoresTheCostliestAffordableLockedBus ()
	{
		Run ("pref level 9", "load CarSelection");
		// Both calls pass 80000 but differ in the second argument: 1500 gives bus3, with 70000
		// cash and a steer of 28 stored, while 0 gives bus2.
		Assert.Equal ("bus3", CarSelectionSceneScript.checkCarUnlock (80000, 1500));
		Assert.Equal (70000, PlayerPrefs.GetInt ("checkCarUnlock_Cash"));
		Assert.Equal (28, PlayerPrefs.GetInt ("checkCarUnlock_steer"));
		Assert.Equal ("bus2", CarSelectionSceneScript.checkCarUnlock (80000, 0));
		PlayerPrefs.SetInt ("car2", 1);
		// Once car2 is owned, 0 as the second argument finds no bus, and the stored name is
		// cleared as well.
		Assert.Equal (string.Empty, CarSelectionSceneScript.checkCarUnlock (80000, 0));
		Assert.Equal (string.Empty, PlayerPrefs.GetString ("checkCarUnlock_Name"));
	}
}
