/*
 * Tests that drive the Level1 scene through the host's frame loop. Each test opens the level, taps
 * on-screen textures or sends Escape, then checks the scene name, PlayerPrefs keys, Time.timeScale
 * and the printed output. A shot reaches GunHanddle only while the Shoot texture is active and
 * enabled, and the Buffalo's Status.IsDead shows whether it killed.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameManagerMode1Tests : SceneTest
{
	/// <summary>
	/// Looked up on every use rather than stored, since each scene load destroys the previous
	/// scene's objects.
	/// </summary>
	GameManagerMode1 Level { get { return Find<GameManagerMode1> ("Player"); } }

	GameManagerMode1 OpenLevel ()
	{
		Open ("Level1");
		return Level;
	}

	void Shoot ()
	{
		// Tap presses on the texture's centre for one 0.02 s frame, then releases for another;
		// FPSInputController fires on the press frame.
		Host.Tap (Level.GetComponent<FPSInputController> ().Shoot);
	}

	bool AnimalDead { get { return Find<Status> ("Buffalo").IsDead; } }

	[Fact]
	public void EscapeOrPauseFreezesTheLevelBehindTheExitMenuAndCancelResumes ()
	{
		// Runs once with the Escape key and once with the pause button, and expects the same
		// frozen state from both.
		foreach (bool byKey in new[] { true, false }) {
			GameManagerMode1 level = OpenLevel ();
			Host.Tap (level.ExitBtn);
			Assert.Equal ("Level1", Scene);
			if (byKey) {
				Escape ();
			} else {
				Host.Tap (level.PauseBtn);
			}
			FPSInputController controls = level.GetComponent<FPSInputController> ();
			Assert.Equal (0, Time.timeScale);
			Assert.False (controls.Shoot.enabled || controls.Zoom.enabled || level.PauseBtn.enabled);
			Assert.True (level.ExitObj.activeInHierarchy);
			// With timeScale at 0 and Shoot disabled, this tap must not kill, yet the same tap
			// after Cancel must.
			Shoot ();
			Assert.False (AnimalDead);

			Host.Tap (level.ExitCancelBtn);
			Assert.Equal (1, Time.timeScale);
			Assert.True (controls.Shoot.enabled && controls.Zoom.enabled && level.PauseBtn.enabled);
			Assert.False (level.ExitObj.activeInHierarchy);
			Shoot ();
			Assert.True (AnimalDead);
		}
	}

	[Fact]
	public void ExitMenuButtonsLeaveTheLevelAndRetrySpendsEnergy ()
	{
		string[] loaded = new string[3];
		for (int i = 0; i < 3; i++) {
			GameManagerMode1 level = OpenLevel ();
			Escape ();
			// In order, these taps must load MenuNew, then SettingsScene, then leave Level1 loaded
			// while an OpenURL line is printed.
			Host.Tap (new[] { level.ExitBtn, level.ExitSettings, level.ExitMoreGames } [i]);
			loaded [i] = Scene;
		}
		Assert.Equal (new[] { "MenuNew", "SettingsScene", "Level1" }, loaded);
		Assert.Contains ("OpenURL market://search?q=pub:", Printed.ToString ());

		// Retry with 3 energy must spend one (3 to 2) and pass through "Loading 1"; with 0 energy
		// it must open GunSelection.
		Save ("Energy", 3);
		Escape ();
		Host.Tap (Level.ExitRetry);
		Assert.Equal (new object[] { "Level1", 2, 1f }, new object[] { Scene, PlayerPrefs.GetInt ("Energy"), Time.timeScale });
		Assert.EndsWith ("Scene: Loading 1\nScene: Level1\n", Printed.ToString ());

		Save ("Energy", 0);
		Save ("SelectedGunNumeberIs", 1);
		Escape ();
		Host.Tap (Level.ExitRetry);
		Assert.Equal ("GunSelection", Scene);
	}

	[Fact]
	public void KillingTheTargetAdvancesOnlyTheNewestLevelOfThePlayingMode ()
	{
		Save ("CurrentlyPlayingMode1", 1);
		Save ("NoOfLevelsFinishedInMode1", 2);
		Save ("SelectedLevelNo", 2);
		OpenLevel ();
		Shoot ();
		Host.Run (1);
		Assert.Equal (1, Host.invokes.Count (i => i.method == "LoadLevelComplete"));
		Assert.Equal (new[] { 3, 1, 0 }, new[] { "NoOfLevelsFinishedInMode1", "TextDisplayCount", "CanAddTheScore" }.Select (PlayerPrefs.GetInt));
		Host.Run (1.6f);
		Assert.Equal ("LevelComplete", Scene);

		// Replaying level 1 must keep the finished count at 3 and set CanAddTheScore to 1.
		Save ("SelectedLevelNo", 1);
		OpenLevel ();
		Shoot ();
		Host.Run (2.6f);
		Assert.Equal (new[] { 3, 1, 1 }, new[] { "NoOfLevelsFinishedInMode1", "TextDisplayCount", "CanAddTheScore" }.Select (PlayerPrefs.GetInt));
		Assert.Equal ("LevelComplete", Scene);
	}

	[Fact]
	public void TigerZoneKeepsItsOwnKeyAndFreeModeSkipsProgress ()
	{
		Save ("CurrentlyPlayingTigerZone", 1);
		OpenLevel ();
		Shoot ();
		Host.Frame (0.02f);
		Assert.Equal (1, PlayerPrefs.GetInt ("NoOfLevelsFinishedInTigerMode"));

		PlayerPrefs.DeleteAll ();
		Save ("CurrentlyPlayingMode1", 1);
		Save ("SelectedFreeMode", 1);
		OpenLevel ();
		Shoot ();
		Host.Run (2.6f);
		Assert.Equal ("LevelComplete", Scene);
		Assert.Equal (new[] { 0, 0 }, new[] { "NoOfLevelsFinishedInMode1", "TextDisplayCount" }.Select (PlayerPrefs.GetInt));
	}
}
