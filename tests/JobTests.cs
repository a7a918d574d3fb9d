/*
 * Checks the scripts' behaviour through Program, pressing buttons and stepping frames. xUnit makes
 * a new instance for each test, and the constructor's load clears the scene and builds it again.
 * PlayerPrefs, Time and AudioListener are static, so their values carry over from one test to the
 * next.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class JobTests
{
	public JobTests ()
	{
		Program.Start ();
	}

	[Fact]
	public void FirstFrameShowsFullscreenAdAndBottomBanner ()
	{
		Assert.Equal ("YOUR_REVMOB_APP_ID", Program.ads.revmob.appId);
		Assert.True (Program.ads.revmob.fullscreenShown);
		RevMobBanner banner = Program.ads.banner;
		Assert.True (banner.shown);
		// With the stub's width of 800, the expected x is 800 / 2 - 50 = 350.
		Assert.Equal (new object[] { RevMob.Position.BOTTOM, Screen.width / 2 - 50, 0, 350, 50 },
			new object[] { banner.position, banner.x, banner.y, banner.width, banner.height });
	}

	[Fact]
	public void StartButtonUnpausesAndHidesItself ()
	{
		// The scene is expected to start paused and muted.
		Assert.Equal (new[] { 0f, 0f }, new[] { Time.timeScale, AudioListener.volume });
		Assert.True (Program.Press ("StartButton"));
		Assert.Equal (new[] { 1f, 1f }, new[] { Time.timeScale, AudioListener.volume });
		// Press returns false for an inactive button, so this asserts that the button hid itself.
		Assert.False (Program.Press ("StartButton"));
	}

	[Fact]
	public void ResumeUnpausesAndHidesThePauseMenu ()
	{
		Program.Press ("NewGUI_Resume");
		Assert.Equal (new[] { 1f, 1f }, new[] { Time.timeScale, AudioListener.volume });
		// FindWithTag skips inactive objects, so null means each of these objects was hidden.
		foreach (string tag in new[] { "NewGUI_BG", "NewGUI_Exit", "NewGUI_MainMenu", "NewGUI_Resume" })
			Assert.Null (GameObject.FindWithTag (tag));
	}

	[Fact]
	public void MainMenuLoadsMenuAndExitReloadsTheLevelTheMenuStartedIn ()
	{
		Program.Press ("NewGUI_MainMenu");
		Assert.Equal ("MainMenu_1", Application.loadedLevelName);
		Program.Press ("StartButton");
		// After Exit the level name is still MainMenu_1, and time is paused again.
		Program.Press ("NewGUI_Exit");
		Assert.Equal ("MainMenu_1", Application.loadedLevelName);
		Assert.Equal (0f, Time.timeScale);
	}

	[Fact]
	public void EachPickerCyclesOneTeamAHoldThroughFourTeams ()
	{
		Temp_ChooseTea local = Program.pickers[0], visit = Program.pickers[1];
		Shows (local, 0);
		Shows (visit, 0);
		// Per these assertions, BlocalLeft moves the local picker and BlocalRight moves the visit
		// picker.
		Program.Press ("BlocalLeft");
		Shows (local, 1);
		Shows (visit, 0);
		EasyButton right = Program.buttons["BlocalRight"];
		// Held for three frames, so On_ButtonPress fires three times, yet the visit picker moves
		// only one team.
		right.held = true;
		Application.Frame ();
		Application.Frame ();
		Application.Frame ();
		right.held = false;
		Application.Frame ();
		Shows (local, 1);
		Shows (visit, 1);
		// The local picker goes from 1 to 2, 3 and then wraps to 0 after four teams.
		Program.Press ("BlocalLeft");
		Program.Press ("BlocalLeft");
		Program.Press ("BlocalLeft");
		Shows (local, 0);
	}

	static void Shows (Temp_ChooseTea picker, int team)
	{
		// Exactly one shield is active, and it must be the one with index team.
		Assert.Equal (new[] { team }, Enumerable.Range (0, 4).Where (i => picker.shields[i].gameObject.activeSelf));
		Assert.Same (picker.selectMaterial, picker.shields[team].renderer.material);
		Assert.Equal (picker.shields[team].nameTeam, picker.selected);
		// The kit renderer must show the texture of the chosen team.
		Assert.Same (picker.textures[team], picker.GetComponentInChildren<SkinnedMeshRenderer> ().material.mainTexture);
	}

	[Fact]
	public void PlayStartSavesBothTeamsAndBackGoesToTheMenu ()
	{
		Program.Press ("BackButton");
		Assert.Equal ("mainMenu_1", Application.loadedLevelName);
		// This moves the visit picker to index 1, so "Team 2" is saved while local stays at "Team
		// 1".
		Program.Press ("BlocalRight");
		Program.Press ("playStart");
		Assert.Equal ("Team 1", PlayerPrefs.GetString ("local"));
		Assert.Equal ("Team 2", PlayerPrefs.GetString ("visit"));
		Assert.Equal ("GamePlay_2", Application.loadedLevelName);
	}
}
