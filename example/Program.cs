// The host's part: the scene table, built in code as the scene files would be, and a scripted run
// of a new player's save through the main loop. The engine is the stand-in in ../stubs.
using System;
using System.Collections.Generic;
using UnityEngine;

// Builds each main-loop scene in code, seeds a new player's save, and drives one run through it
// with taps on screen points and fixed frame runs. Host.Load builds GunSelection at once. Later
// scenes come from LoadLevel calls, which the host carries out at the end of a frame.
// Scenes.Buttons holds only the current scene's collider buttons, so each Buttons lookup must come
// after the frames that load that scene. Four save keys are printed at the end.
Scenes.Register ();
// A new player's save, as the menu leaves it.
PlayerPrefs.SetInt ("Energy", 10);
PlayerPrefs.SetInt ("UnlockedLevels", 1);
PlayerPrefs.SetInt ("SelectedGunNumeberIs", 1);
PlayerPrefs.SetInt ("CurrentlyPlayingMode1", 1);
Host.Load ("GunSelection");
// Run(1) is 20 frames of 0.05 s, and each frame ends with any pending scene load, so one second is
// enough for a load and its Start calls.
Host.Run (1);
Host.Tap (Scenes.Buttons ["NextBtn"]);
Host.Run (1);
Host.Tap (Scenes.Buttons ["Level1"]);
Host.Run (1);
// The animal stands at the centre of the screen, where the rifle fires.
Host.Tap (GameObject.Find ("Player").GetComponent<FPSInputController> ().Shoot);
// About 80 frames of 0.05 s.
Host.Run (4);
Host.Tap (GameObject.Find ("LevelComplete").GetComponent<LevelComplete> ().ContinueBtnTex);
Host.Run (1);
// A key that was never set prints 0, because GetInt falls back to 0.
foreach (string key in new[] { "Energy", "TotalScore", "UnlockedLevels", "NoOfLevelsFinishedInMode1" }) {
	Console.WriteLine (key + " " + PlayerPrefs.GetInt (key));
}

/// <summary>
/// The scenes of the main loop. Screen places come from a grid of 4 by 8 cells of 320x100 pixels
/// (cell 0 at the bottom left), so no two buttons share a point.
/// </summary>
public static class Scenes
{
	/// <summary>The current scene's collider buttons by name.</summary>
	public static readonly Dictionary<string, GameObject> Buttons = new Dictionary<string, GameObject> ();

	public static void Register ()
	{
		// The keys must match the names passed to LoadLevel exactly; an unknown name builds an
		// empty scene.
		Host.Scenes ["GunSelection"] = GunSelectionScene;
		Host.Scenes ["NewLevelselection"] = LevelSelectionScene;
		Host.Scenes ["Loading 1"] = () => new GameObject ("Loading").AddComponent<LoadingNew1> ();
		Host.Scenes ["Level1"] = LevelScene;
		Host.Scenes ["LevelComplete"] = LevelCompleteScene;
	}

	static void GunSelectionScene ()
	{
		MainCamera ();
		// The 600-second gift countdown is far longer than this run, so CallFreeGift stays unset.
		new GameObject ("FreeGift").AddComponent<FreeGiftScript> ();
		// With Energy seeded at 10, the calculator keeps its timer at 60 and leaves CountDownTimer
		// empty.
		new GameObject ("EnergyCalculator").AddComponent<EnergyCalculator> ();
		GameObject hub = new GameObject ("GunSelection");
		hub.AddComponent<AudioSource> ();
		GunSelection gs = hub.AddComponent<GunSelection> ();
		gs.GunForVisiblity = new GameObject[8];
		for (int i = 0; i < 8; i++) {
			gs.GunForVisiblity [i] = new GameObject ("Gun" + (i + 1));
		}
		// Fill skips GunForVisiblity because the array was set just above, and gives every other
		// empty engine field a new object named after the field.
		Host.Fill (gs);
		// Fill made TaskObj active; deactivating it also hides every child parented to it below,
		// HuntBtn included.
		gs.TaskObj.SetActive (false);
		gs.GoUpgradeBtn.pixelInset = new Rect (0, 0, 150, 60);
		// Parenting comes before Place, because Place sets a world position that is stored
		// relative to the parent.
		Parent (gs.energyObj, gs.BlackBg, gs.EnergyFrame, gs.EnergyPurchase, gs.EnergyVideo, gs.EnergyClose);
		Parent (gs.gunUpgradeObj, gs.MissionHadrBg, gs.MissionhardFrame, gs.MissionHardContinue, gs.MissionHardCancel);
		Parent (gs.UpgradeObj, gs.UpgBlackImg, gs.UpgBg, gs.UpgText, gs.UpgradeBtn, gs.CloseBtn);
		Parent (gs.TaskObj, gs.TaskDisplayBG, gs.TaskDisplayFrame, gs.TaskText, gs.CashToEarnText, gs.BadgesToEarnText, gs.TaskDisplayClose, gs.HuntBtn);
		Place (gs.EnergyBg, 28);
		Place (gs.Cashbg, 29);
		Place (gs.Badgebg, 30);
		Place (gs.MoreGames, 31);
		Place (gs.SettingBtnTex, 24);
		Place (gs.ADBtn, 25);
		Place (gs.GoUpgradeBtn, 26);
		Place (gs.EnergyPurchase, 20);
		Place (gs.EnergyVideo, 21);
		Place (gs.EnergyClose, 22);
		Place (gs.MissionHardContinue, 16);
		Place (gs.MissionHardCancel, 17);
		Place (gs.UpgradeBtn, 12);
		Place (gs.CloseBtn, 13);
		Place (gs.TaskDisplayClose, 14);
		foreach (string name in new[] { "NextBtn", "ChangeGunBtn", "ShopBtn", "UpgradeBtn", "NormalUpgradeBtn", "SettingsBtn", "BackBtn", "UnlockAllWeapons", "PurchaseBtn" }) {
			// MainCamera cleared Buttons, so these nine take cells 0 to 8 in list order.
			Button (name, Buttons.Count, gs.ButtonsObj);
		}
		Button ("CancelBtn", 18, gs.gunUpgradeObj);
		Button ("ContinueBtn", 19, gs.gunUpgradeObj);
		Button ("GetMoreEnergy", 23, gs.EnergyObj);
		Button ("FreeGiftClaim", 15, gs.FreeGiftObj);
	}

	static void LevelSelectionScene ()
	{
		MainCamera ();
		NewLevelSelection selection = Host.Fill (new GameObject ("NewLevelSelection").AddComponent<NewLevelSelection> ());
		selection.Obj1.transform.position = new Vector3 (0, 0.1f, 0);
		selection.Obj2.transform.position = new Vector3 (20, 0.1f, 0);
		selection.NewLevels = new GameObject[8];
		selection.LockLevels = new GameObject[8];
		for (int i = 0; i < 8; i++) {
			// Levels 1 to 4 sit under Obj1, and levels 5 to 8 under Obj2, which is 20 units to the
			// right.
			GameObject level = Button ("Level" + (i + 1), i % 4, i < 4 ? selection.Obj1 : selection.Obj2);
			selection.NewLevels [i] = level;
			selection.LockLevels [i] = new GameObject ("Lock" + (i + 1));
			selection.LockLevels [i].transform.parent = level.transform;
		}
		Button ("Next", 8, null);
		Button ("Prev", 9, null);
		Button ("UnlockAllLevels", 10, null);
		Button ("BackBtn", 11, null);
		Place (selection.SettingBtnTex, 12);
		Place (selection.MoreGames, 13);
	}

	static void LevelScene ()
	{
		MainCamera ();
		GameObject player = new GameObject ("Player");
		// Status.Kill finds the level's GameManagerMode1 through this tag, while the run finds the
		// controller by the name "Player".
		player.tag = "Player";
		GameManagerMode1 level = player.AddComponent<GameManagerMode1> ();
		FPSInputController controls = player.AddComponent<FPSInputController> ();
		player.AddComponent<GunHanddle> ();
		level.NoOfAnimalsInTheScene = 1;
		level.NoOFAnimalsToHit = 1;
		Host.Fill (level);
		Host.Fill (controls);
		Parent (level.ExitObj, level.ExitFrame, level.ExitBtn, level.ExitCancelBtn, level.ExitMoreGames, level.ExitRetry, level.ExitSettings);
		Place (level.PauseBtn, 28);
		Place (level.ExitBtn, 20);
		Place (level.ExitCancelBtn, 21);
		Place (level.ExitMoreGames, 22);
		Place (level.ExitRetry, 23);
		Place (level.ExitSettings, 24);
		// The size is set before Place, which fixes only the corner.
		controls.Shoot.pixelInset = new Rect (0, 0, 150, 90);
		controls.Zoom.pixelInset = new Rect (0, 0, 150, 90);
		Place (controls.Shoot, 3);
		Place (controls.Zoom, 7);
		// The animal stands ahead of the camera, under the centre of the screen.
		GameObject animal = new GameObject ("Buffalo");
		// The camera sits at z -10, so a ray through the screen centre starts at (0, 0, -10) and
		// meets this unit box 30 units ahead.
		animal.transform.position = new Vector3 (0, 0, 20);
		animal.AddComponent<Collider> ();
		level.EnemyInstInGM = animal.AddComponent<Enemy> ();
		level.StatusInst = animal.AddComponent<Status> ();
	}

	static void LevelCompleteScene ()
	{
		MainCamera ();
		GameObject results = new GameObject ("LevelComplete");
		results.AddComponent<AudioSource> ();
		LevelComplete complete = Host.Fill (results.AddComponent<LevelComplete> ());
		complete.Move2.gameObject.AddComponent<Animator> ();
		complete.Move3.gameObject.AddComponent<Animator> ();
		complete.ResetPlayerprefs.pixelInset = new Rect (0, 0, 150, 60);
		Place (complete.ContinueBtnTex, 1);
		Place (complete.ShareBtn, 2);
		Place (complete.ResetPlayerprefs, 3);
		Button ("NextBtn", 0, null);
		GameObject picture = new GameObject ("Picture");
		picture.AddComponent<Renderer> ();
		picture.AddComponent<Getimage> ();
	}

	static void MainCamera ()
	{
		// Every builder calls this first, so Buttons never keeps a previous scene's buttons.
		Buttons.Clear ();
		GameObject camera = new GameObject ("Main Camera");
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3 (0, 0, -10);
		camera.AddComponent<Camera> ();
	}

	/// <summary>A GUITexture's corner at the cell's corner, in viewport units.</summary>
	static void Place (GUITexture texture, int cell)
	{
		// For example, cell 28 gives (0, 0.875) and cell 3 gives (0.75, 0).
		texture.transform.position = new Vector3 (cell % 4 * 0.25f, cell / 4 * 0.125f, 0);
	}

	/// <summary>A 2D collider button, one world unit square, at the cell's centre relative to its parent.</summary>
	static GameObject Button (string name, int cell, GameObject parent)
	{
		GameObject button = new GameObject (name);
		button.AddComponent<Collider2D> ();
		button.transform.parent = parent == null ? null : parent.transform;
		// For example, cell 9 gives (-1.6, -1.5). With the camera at the origin's x and y and 100
		// pixels a unit on a 1280x800 screen, that is (480, 250), the centre of column 1 and row
		// 2.
		button.transform.localPosition = new Vector3 (cell % 4 * 3.2f - 4.8f, cell / 4 - 3.5f, 0);
		// A repeated name replaces the earlier entry.
		Buttons [name] = button;
		return button;
	}

	static void Parent (GameObject parent, params Component[] children)
	{
		foreach (Component child in children) {
			// Only the parent link changes, so localPosition is kept and the world position moves
			// with the parent.
			child.transform.parent = parent.transform;
		}
	}
}
