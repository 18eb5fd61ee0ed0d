/*
 * Checks main-menu input. Clicks at screen points must load car scenes, the privacy button must
 * swap its sprite and open a URL, and the sprite button must change on press and release.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MainMenuTest : HostTest
{
	[Fact]
	public void ClickingACarModelLoadsItsSceneAndNothingElseLoads ()
	{
		Run ("load MainMenu", "click 400 400");
		// A click at (400, 400) hits nothing that loads, so no load failure is printed.
		Assert.False (Printed ("couldn't be loaded"));
		Run ("click 100 290");
		// The failure message shows a load of PoliceCarLambo was attempted even though that scene
		// cannot load.
		Assert.True (Printed ("Level 'PoliceCarLambo' couldn't be loaded"));
	}

	[Fact]
	public void PrivacyButtonOpensTheLinkOfTheFirstStoreSet ()
	{
		Run ("load MainMenu", "press Privacy");
		Assert.Equal ("privacy_pelderix", Get<Image> ("Privacy").sprite.name);
		Assert.True (Printed ("OpenURL https://pelderix.example/privacy"));
	}

	[Fact]
	public void SpriteButtonSwapsOnPressAndClicksOnReleaseInside ()
	{
		Run ("load MainMenu");
		Dailogesbutton button = Get<Dailogesbutton> ("DialogButton");
		int clicks = 0;
		button.Touch_down_click += () => clicks++;
		// A press at (400, 90) shows texture2 and the release restores texture1.
		Engine.SetInput (new Vector3 (400, 90, 0), true, false, KeyCode.None);
		Program.Frame ();
		Assert.Same (button.texture2, Get<SpriteRenderer> ("DialogButton").sprite);
		Engine.SetInput (new Vector3 (400, 90, 0), false, true, KeyCode.None);
		Program.Frame ();
		Assert.Same (button.texture1, Get<SpriteRenderer> ("DialogButton").sprite);
		Run ("click 600 90");
		// The count is 1 after both the release at (400, 90) and the later click at (600, 90).
		Assert.Equal (1, clicks);
	}
}
