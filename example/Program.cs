/*
 * Drives the game scripts from the console, one button press per input line, and prints the pause,
 * volume and saved team choices after each press. The static fields keep handles to the current
 * scene's buttons, team pickers and ad component, so the tests can reach them. A press can load a
 * level, which empties the scene, so Press rebuilds the scene whenever that happens.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// Does the engine's part: builds the one scene, runs its frames and turns typed button names into touches.
public static class Program
{
	/// <summary>
	/// Keyed by object name, which is also the tag. Build overwrites every entry, so the entries
	/// point at the newest scene's buttons.
	/// </summary>
	public static Dictionary<string, EasyButton> buttons = new Dictionary<string, EasyButton> ();
	public static Temp_ChooseTea[] pickers;
	public static ADrev ads;

	public static void Main ()
	{
		Start ();
		string line;
		// Stops on an empty line or at the end of input, where ReadLine gives null.
		while (!string.IsNullOrEmpty (line = Console.ReadLine ()))
			Console.WriteLine (Press (line)
				? "timeScale " + Time.timeScale + ", volume " + AudioListener.volume + ", local " + PlayerPrefs.GetString ("local") + ", visit " + PlayerPrefs.GetString ("visit")
				: line + " is not on screen");
	}

	public static void Start ()
	{
		// LoadLevel only records the level; the next Frame applies it and clears any earlier
		// scene, so Build always starts from an empty scene.
		Application.LoadLevel ("GamePlay_2");
		Application.Frame ();
		Build ();
	}

	public static void Build ()
	{
		ads = new GameObject ("Ads").AddComponent<ADrev> ();
		new GameObject ("NewGUI_BG").tag = "NewGUI_BG";
		foreach (string name in new[] { "StartButton", "NewGUI_Resume", "NewGUI_MainMenu", "NewGUI_Exit", "playStart", "BackButton", "BlocalLeft", "BlocalRight" }) {
			GameObject button = new GameObject (name);
			button.tag = name;
			buttons[name] = button.AddComponent<EasyButton> ();
		}
		new GameObject ("Menu").AddComponent<New_NewGuiButtonED> ();
		pickers = new[] { Picker ("local", false), Picker ("visit", true) };
		// Runs Start and then one Update on every script just added.
		Application.Frame ();
	}

	static Temp_ChooseTea Picker (string name, bool left)
	{
		GameObject picker = new GameObject (name);
		picker.AddComponent<SkinnedMeshRenderer> ().material = new Material { name = name + " kit" };
		Temp_ChooseTea chooser = picker.AddComponent<Temp_ChooseTea> ();
		chooser.left = left;
		chooser.localOrVisit = name;
		chooser.normalMaterial = new Material { name = "normal" };
		chooser.selectMaterial = new Material { name = "selected" };
		// Four shields, named "Team 1" to "Team 4" in index order.
		chooser.shields = new ShieldMenu[4];
		for (int i = 0; i < 4; i++) {
			GameObject shield = new GameObject (name + " shield " + i);
			shield.AddComponent<Renderer> ();
			chooser.shields[i] = shield.AddComponent<ShieldMenu> ();
			chooser.shields[i].nameTeam = "Team " + (i + 1);
			chooser.textures[i] = new Texture { name = "kit " + (i + 1) };
		}
		return chooser;
	}

	// Holds the button for a frame, lets it go, and builds the scene again after a level load.
	public static bool Press (string name)
	{
		EasyButton button;
		// An unknown name or a hidden button counts as not on screen.
		if (!buttons.TryGetValue (name, out button) || !button.gameObject.activeSelf)
			return false;
		// The first frame raises On_ButtonPress and the second On_ButtonUp, so handlers on either
		// event run.
		button.held = true;
		Application.Frame ();
		button.held = false;
		Application.Frame ();
		// A level load requested by a handler clears the scene at the end of that frame, which is
		// why the scene is empty here.
		if (GameObject.scene.Count == 0)
			Build ();
		return true;
	}
}
