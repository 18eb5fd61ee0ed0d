/*
 * Exercises the rescue levels. Intro cameras must hand over to the gameplay objects once
 * doneAnimating is sent. The boat checkpoint must run a scripted camera move. Waypoint messages
 * are sent to a walker and a spline mover.
 */
using SWS;
using UnityEngine;
using Xunit;

public class RescueTest : HostTest
{
	[Fact]
	public void IntroCameraHandsOverToGameplayWhenDoneAnimating ()
	{
		Run ("load Level02", "frames 3");
		Assert.True (Named ("DummyCam").activeSelf);
		// During the intro only DummyCam is active; the gameplay camera, UI and patient wait for
		// doneAnimating.
		Assert.False (Named ("MainCamera").activeSelf || Named ("Canvas").activeSelf || Named ("Patient").activeSelf);
		Run ("send Level2Starting doneAnimating");
		Assert.False (Named ("DummyCam").activeSelf);
		Assert.True (Named ("MainCamera").activeSelf && Named ("Canvas").activeSelf && Named ("Patient").activeSelf);
		Assert.True (Named ("ObjectiveScreen").activeSelf);
	}

	[Fact]
	public void FireStaysHiddenUntilTheIntroEndsAndTheSmokeTrailGoesAfter ()
	{
		Run ("load Level03");
		// The fire is hidden and the smoke trail shown during the intro; doneAnimating swaps them.
		Assert.False (Named ("Fire").activeSelf);
		Assert.True (Named ("SmokeTrail").activeSelf);
		Run ("send Level3GamePlay doneAnimating");
		Assert.True (Named ("Fire").activeSelf && Named ("MainCamera").activeSelf && Named ("ObjectiveScreen").activeSelf);
		Assert.False (Named ("SmokeTrail").activeSelf || Named ("DummyCam").activeSelf);
	}

	[Fact]
	public void BoatAtTheCheckpointMovesTheCameraToTheFireThenSwitchesToTheSideCamera ()
	{
		// A Rock entering the checkpoint leaves the gameplay sound on; only the Boat triggers the
		// sequence.
		Run ("load Level03", "send Level3GamePlay doneAnimating", "trigger CheckPoint Rock");
		Assert.True (Named ("GamePlaySound").activeSelf);
		// The boat trigger stops the sound, hides the buttons and checkpoint mesh, disables the
		// follow camera, freezes the boat's physics and sets isCameraMove.
		Run ("trigger CheckPoint Boat");
		Assert.False (Named ("GamePlaySound").activeSelf || Named ("Buttons").activeSelf);
		Assert.False (Get<MeshRenderer> ("CheckPoint").enabled || Get<SmoothFollowCSharp> ("MainCamera").enabled);
		Assert.True (Get<Rigidbody> ("FireRescue").isKinematic && StaticVariables.isCameraMove);
		// After 60 frames the camera sits at (8, 0, -10) and the bars are still hidden. After 40
		// more, the side camera takes over and isCameraMove is cleared.
		Run ("frames 60");
		Assert.Equal (new Vector3 (8, 0, -10), Named ("MainCamera").transform.position);
		Assert.False (Named ("Bars").activeSelf);
		Run ("frames 40");
		Assert.True (Named ("Bars").activeSelf && Named ("SideCamera").activeSelf);
		Assert.False (Named ("MainCamera").activeSelf || StaticVariables.isCameraMove);
	}

	[Fact]
	public void WaypointMessagesLogRotateWalkAndShow ()
	{
		// PrintText logs its argument and RotateSprite sets the y rotation to 90.
		Run ("load Level02", "send Walker PrintText hello", "send Walker RotateSprite 90");
		Assert.True (Printed ("hello"));
		Assert.Equal (90, Named ("Walker").transform.eulerAngles.y);
		// After 101 frames the walker stands at (8, 0, 0) with speed 4. After 210 more its speed
		// is 1.5 and it has moved away.
		Run ("send Walker SetDestination Target", "frames 101");
		NavMeshAgent agent = Get<NavMeshAgent> ("Walker");
		Assert.Equal (new Vector3 (8, 0, 0), Named ("Walker").transform.position);
		Assert.Equal (4, agent.speed);
		Run ("frames 210");
		Assert.Equal (1.5f, agent.speed);
		Assert.NotEqual (new Vector3 (8, 0, 0), Named ("Walker").transform.position);
		// ActivateForTime shows Target for a limited time: still active at 298 frames, inactive 3
		// frames later.
		Run ("send Walker ActivateForTime Target", "frames 298");
		Assert.True (Named ("Target").activeSelf);
		Run ("frames 3");
		Assert.False (Named ("Target").activeSelf);
	}

	[Fact]
	public void PausedMoverWaitsWithTheInfoBoxUntilUpArrow ()
	{
		// ShowInformation keeps the mover at the origin and draws a label holding the text.
		Run ("load Level02", "frames 10", "send Mover ShowInformation Hi");
		Assert.Equal (Vector3.zero, Named ("Mover").transform.position);
		Assert.Contains (Engine.Drawn, d => d.StartsWith ("Label") && d.Contains ("Hi"));
		// The up arrow resumes the tween, removes the box and lets the mover leave the origin.
		Run ("key UpArrow", "frames 10");
		Assert.False (Get<splineMove> ("Mover").tween.isPaused);
		Assert.DoesNotContain (Engine.Drawn, d => d.StartsWith ("Box"));
		Assert.NotEqual (Vector3.zero, Named ("Mover").transform.position);
	}
}
