/*
 * Loads the Level01 scene with chosen prefs and checks how its scripts react to typed host
 * commands, such as triggers, collisions, sent messages, field sets and runs of frames. The
 * asserts then read objects by name, their components, static fields the scripts publish, the
 * saved prefs and the console output that HostTest captures. Frame counts are game time at 0.02 s
 * a frame, so 50 frames is 1 s.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Level01Test : HostTest
{
	[Fact]
	public void LevelStartRestoresTimeAndPublishesObjectiveAndNextLevel ()
	{
		// Time is frozen before the load so that the assert below shows the level start setting
		// timeScale back to 1.
		Time.timeScale = 0;
		Run ("pref Selected Level 2", "load Level01");
		Assert.Equal (1, Time.timeScale);
		Assert.Equal ("Objective of level 2", TextAnimation.objective);
		// Selected Level 2 makes Level2 the current level and Level3 the next one.
		Assert.Same (Named ("Level3"), NextLevel.nextlev);
		Assert.Same (Named ("Level2"), NextLevel.curlev);
	}

	[Fact]
	public void LevelEndAlternatesInterstitialsAndCompletesTheLevel ()
	{
		// Loading twice shows that the interstitial request alternates between loads: the first
		// load prints the GamePlay sequence and the second the GamePlay1 one.
		Run ("pref Selected Level 4", "load Level01", "load Level01");
		Assert.True (Printed ("getInterestitial(GamePlay)\nCB Interstitial"));
		Assert.True (Printed ("getInterestitial(GamePlay1)\nAdmob Interstitial"));
		Run ("trigger End Body");
		Assert.True (Named ("ObjectiveComplete").activeSelf);
		Assert.True (Named ("CompleteCanvas").activeSelf);
		Assert.False (Named ("Controls").activeSelf);
		Assert.True (Get<Rigidbody> ("PickupRed").isKinematic);
		// Finishing level 4 unlocks levels up to 5, one past the finished level.
		Assert.Equal (5, PlayerPrefs.GetInt ("Levels Unlocked"));
		Assert.Equal (2, PlayerPrefs.GetInt ("Lock4"));
		// Splitting on the text gives one more piece than there are occurrences, so 4 pieces mean
		// destroyBanners was printed 3 times.
		Assert.Equal (3, output.ToString ().Split ("destroyBanners").Length - 1);
	}

	[Fact]
	public void LevelEndWaitsForPassengersAndNeverLowersTheUnlockedLevels ()
	{
		Run ("pref Selected Level 4", "pref Levels Unlocked 8", "load Level01");
		// While PassengersUp is active, neither the End Body nor the End Floor trigger completes
		// the level.
		Named ("PassengersUp").SetActive (true);
		Run ("trigger End Body", "trigger End Floor");
		Assert.False (Named ("ObjectiveComplete").activeSelf);
		Named ("PassengersUp").SetActive (false);
		Run ("trigger End Body");
		Assert.True (Named ("ObjectiveComplete").activeSelf);
		// With 8 already unlocked, finishing level 4 keeps 8 rather than lowering it to 5.
		Assert.Equal (8, PlayerPrefs.GetInt ("Levels Unlocked"));
	}

	[Fact]
	public void NextLevelAdvancesUpToTheLevelCountAndReloads ()
	{
		Run ("pref Selected Level 4", "load Level01", "send NextLevel Next");
		Assert.Equal (5, PlayerPrefs.GetInt ("Selected Level"));
		Assert.True (Named ("Level5").activeSelf);
		// From level 10, Next is expected to leave Selected Level at 10, so 10 is the top level.
		Run ("pref Selected Level 10", "send NextLevel Next");
		Assert.Equal (10, PlayerPrefs.GetInt ("Selected Level"));
	}

	[Fact]
	public void PauseFreezesAndResumeUndoesIt ()
	{
		// Tutorial 3 is the value a finished tutorial saves, so the tutorial stays out of this
		// test and Pause is shown.
		Run ("pref Tutorial 3", "load Level01", "send PauseMenu pauseCalled");
		Assert.Equal (0, Time.timeScale);
		Assert.True (Named ("PauseCanvas").activeSelf);
		Assert.False (Named ("Controls").activeSelf);
		// Pausing also makes the bus kinematic, and resuming must turn that off again.
		Assert.True (Get<Rigidbody> ("PickupRed").isKinematic);
		Run ("send PauseMenu resume");
		Assert.Equal (1, Time.timeScale);
		Assert.False (Named ("PauseCanvas").activeSelf);
		Assert.True (Named ("Controls").activeSelf);
		Assert.False (Get<Rigidbody> ("PickupRed").isKinematic);
		Assert.False (Named ("ObjectiveScreen").activeSelf);
		Run ("send PauseMenu pauseCalled", "send PauseMenu retry");
		// Retry and home must both restore timeScale to 1, or the reloaded or next scene would
		// start frozen.
		Assert.Equal (1, Time.timeScale);
		Assert.False (Named ("PauseCanvas").activeSelf);
		Run ("send PauseMenu pauseCalled", "send PauseMenu home");
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void NightLevelsGetNightSkyGreyLightAndRain ()
	{
		Run ("pref Selected Level 2", "load Level01");
		Assert.False (Named ("Rain1").activeSelf);
		Assert.Null (RenderSettings.skybox);
		Run ("pref Selected Level 7", "load Level01");
		Assert.True (Named ("Rain1").activeSelf && Named ("Rain2").activeSelf);
		// The night sky is named "night" because the Resources stub names each loaded asset after
		// its path.
		Assert.Equal ("night", RenderSettings.skybox.name);
		Assert.Equal (Color.gray, RenderSettings.ambientLight);
	}

	[Fact]
	public void TutorialLeadsThroughTheControlsOnFirstPlayOnly ()
	{
		// With the prefs cleared, Tutorial reads 0, so the tutorial runs on this load.
		Run ("load Level01");
		Animator animator = Get<Animator> ("Controls");
		Assert.True (animator.enabled && animator.GetBool ("Tut-Accel"));
		Assert.True (Named ("AccelPrompt").activeSelf);
		Assert.False (Named ("Pause").activeSelf);
		// Each stage needs its button press and then a DeliveryMan trigger with Delivered set and
		// StopsNum counting down, 3 and then 2, before the next prompt appears.
		Run ("send PickupRed tut_accelPressed", "set GameConstants.Delivered true", "set GameConstants.StopsNum 3", "trigger PickupRed DeliveryMan");
		Assert.False (Named ("AccelPrompt").activeSelf);
		Assert.True (Named ("BrakePrompt").activeSelf && animator.GetBool ("Tut-Brake"));
		Run ("send PickupRed tut_BrakePressed", "set GameConstants.StopsNum 2", "trigger PickupRed DeliveryMan");
		Assert.False (Named ("BrakePrompt").activeSelf);
		Assert.True (Named ("SteerPrompt").activeSelf && animator.GetBool ("Tut-SteerRight"));
		// Touching Parking ends the steer animation and returns the animator to its default state;
		// the steer press then saves Tutorial 3.
		Run ("trigger PickupRed Parking");
		Assert.False (animator.GetBool ("Tut-SteerRight"));
		Assert.True (animator.GetBool ("Tut-Default"));
		Run ("send PickupRed tut_SteerPressed");
		Assert.Equal (3, PlayerPrefs.GetInt ("Tutorial"));
		Assert.True (Named ("Pause").activeSelf);
		Run ("load Level01");
		// On a second load the Tutorial component is gone, and the Pause button shows from the
		// start.
		Assert.Null (Get<Tutorial> ("PickupRed"));
		Assert.False (Named ("AccelPrompt").activeSelf);
		Assert.True (Named ("Pause").activeSelf);
	}

	[Fact]
	public void StalledBusOnTheFloorIsSetUprightAndLifted ()
	{
		Run ("load Level01");
		Transform bus = Named ("PickupRed").transform;
		bus.localEulerAngles = new Vector3 (30, 45, 10);
		// Touching the floor with the roof while still is expected to trigger a reset after about
		// 1 s: at 49 frames (0.98 s) the bus is still at y 0, and by 51 frames (1.02 s) it has
		// been lifted.
		Run ("trigger Roof Floor", "frames 49");
		Assert.Equal (0, bus.position.y);
		Run ("frames 2");
		Assert.Equal (new Vector3 (0, 1.6f, 0), bus.position);
		// Righting the bus zeroes the x and z angles and keeps the heading, so 30, 45, 10 becomes
		// 0, 45, 0.
		Assert.Equal (new Vector3 (0, 45, 0), bus.localEulerAngles);
	}

	[Fact]
	public void MovingBusOrBusOffTheFloorIsLeftAlone ()
	{
		Run ("load Level01", "trigger Roof Floor");
		// A moving bus on the floor is not lifted during these 60 frames; the test still expects a
		// Stopped line to be printed.
		Get<Rigidbody> ("PickupRed").velocity = new Vector3 (5, 0, 0);
		Run ("frames 60");
		Assert.True (Printed ("Stopped"));
		Get<Rigidbody> ("PickupRed").velocity = Vector3.zero;
		// With the roof off the floor, a still bus stays at y 0 for 60 frames.
		Run ("untrigger Roof Floor", "frames 60");
		Assert.Equal (0, Named ("PickupRed").transform.position.y);
	}

	[Fact]
	public void CoinSpinsAndIsPickedUpOrExpires ()
	{
		Run ("load Level01", "frames 5");
		Assert.True (Named ("Coin").transform.eulerAngles.y > 0);
		Run ("trigger Coin Body");
		// Picking up the coin plays the collision animation on CoinLane, not on the coin.
		Assert.Equal ("CoinCollisionAnimation", Get<Animation> ("CoinLane").playing);
		Assert.True (Get<CoinScript> ("Coin").isDestroyMe);
		// 115 frames, or 2.3 s, are enough to hide the picked-up coin while its lane stays active.
		Run ("frames 115");
		Assert.False (Named ("Coin").activeSelf);
		Assert.True (Named ("CoinLane").activeSelf);
		Run ("load Level01", "frames 260");
		// An untouched coin expires by 260 frames (5.2 s), and its whole lane is hidden.
		Assert.True (Get<CoinScript> ("Coin").isDestroyMe);
		Assert.False (Named ("CoinLane").activeSelf);
	}

	[Fact]
	public void CollisionContactsAreLoggedAndTheColliderContactTrackedUntilExit ()
	{
		Run ("load Level01", "collide Roof Floor");
		CollisionDetection detection = Get<CollisionDetection> ("PickupRed");
		// Field reads the private flag by reflection, so renaming it in CollisionDetection breaks
		// this test. Only a Body contact sets the flag; a Roof contact does not.
		Assert.False ((bool)Field (detection, "isCollideEnter"));
		Run ("collide Body Floor");
		Assert.True (Printed ("Body     Collider     Floor    Untagged"));
		Assert.True ((bool)Field (detection, "isCollideEnter"));
		Run ("uncollide Body Floor");
		Assert.False ((bool)Field (detection, "isCollideEnter"));
		Assert.True (Printed ("Exit Stay"));
	}

	[Fact]
	public void ParkingBarIsEmptyWhenTheSceneStarts ()
	{
		Run ("load Level01");
		// The Image stub starts fillAmount at 1, so 0 shows the scene's script emptied the bar at
		// start.
		Assert.Equal (0, Get<Image> ("ParkingBar").fillAmount);
	}
}
