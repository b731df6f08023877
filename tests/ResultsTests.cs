/*
 * Drives the results scene, LevelComplete, and the screens around it. OpenResults saves the
 * finished level, the unlocked count and gun 1, then opens the scene, whose start pays cash and
 * may unlock the next level. Tests then follow the timed reveal, the continue and share buttons,
 * the saved picture and the LevelCompleteBefore interstitial, built by hand in an otherwise empty
 * scene.
 */
using System;
using System.IO;
using System.Linq;
using Prime31;
using StbImageWriteSharp;
using UnityEngine;
using Xunit;

public class ResultsTests : SceneTest
{
	LevelComplete OpenResults (int levelNo, int unlocked)
	{
		Save ("NewLevelSelNo", levelNo);
		Save ("UnlockedLevels", unlocked);
		Save ("SelectedGunNumeberIs", 1);
		Open ("LevelComplete");
		return Find<LevelComplete> ("LevelComplete");
	}

	[Fact]
	public void TheNewestLevelUnlocksTheNextAndPays2000AndAReplayPays1000 ()
	{
		Save ("TotalScore", 100);
		// Level 2 with 2 unlocked is the newest: it pays 2000, giving 100 + 2000 = 2100, unlocks
		// level 3 and posts 2100 to the leaderboard.
		LevelComplete results = OpenResults (2, 2);
		Assert.Equal (new[] { "2000", "2100" }, new[] { results.CashText.text, results.TotalScore.text });
		Assert.Equal (3, PlayerPrefs.GetInt ("UnlockedLevels"));
		Assert.Equal (2100, PlayGameServices.scores [GSConfig.LeaderBoardID]);

		// Replaying level 1 with 3 unlocked pays 1000 on top of the saved 2100, giving 3100, and
		// unlocks nothing.
		results = OpenResults (1, 3);
		Assert.Equal (new[] { "1000", "3100" }, new[] { results.CashText.text, results.TotalScore.text });
		Assert.Equal (3, PlayerPrefs.GetInt ("UnlockedLevels"));
		Assert.Equal (3100, PlayGameServices.scores [GSConfig.LeaderBoardID]);
	}

	[Fact]
	public void TheResultsAreRevealedInHalfSecondStagesAndContinueWorksOnceShown ()
	{
		LevelComplete results = OpenResults (1, 1);
		// Reads which of the four reveal stages is active, in order.
		Func<bool[]> stage = () => new[] { results.Effect1, results.Effect2, results.Effect3, results.TotalScoreTextObj }.Select (o => o.activeInHierarchy).ToArray ();
		Assert.Equal (new[] { true, false, false, false }, stage ());
		// A Continue tap before the reveal ends does nothing: the scene stays and the next stage
		// follows every half second.
		Host.Tap (results.ContinueBtnTex);
		Host.Run (0.5f);
		Assert.Equal ("LevelComplete", Scene);
		Assert.Equal (new[] { false, true, false, false }, stage ());
		Assert.True (results.Move2.GetComponent<Animator> ().enabled);
		Host.Run (0.5f);
		Assert.Equal (new[] { false, false, true, false }, stage ());
		Host.Run (0.5f);
		Assert.Equal (new[] { false, false, false, true }, stage ());
		Assert.Contains ("Ad on LevelComplete (2)", Printed.ToString ());

		Host.Tap (results.ContinueBtnTex);
		Host.Run (0.6f);
		// Once everything shows, Continue passes through Loading 1 to GunSelection, checked at the
		// end of the printed scene log.
		Assert.EndsWith ("Scene: Loading 1\nScene: GunSelection\n", Printed.ToString ());
	}

	[Fact]
	public void NextAndEscapeGoToGunSelectionAndResetClearsModeOneProgress ()
	{
		OpenResults (1, 1);
		Host.Tap (Scenes.Buttons ["NextBtn"]);
		Host.Run (0.6f);
		Assert.Equal ("GunSelection", Scene);
		OpenResults (1, 1);
		// Escape also goes through the loader, leaving LevelToLoad set to GunSelection.
		Host.Key (KeyCode.Escape);
		Host.Run (0.6f);
		Assert.Equal ("GunSelection", Scene);
		Assert.Equal ("GunSelection", LoadingNew1.LevelToLoad);

		Save ("NoOfLevelsFinishedInMode1", 4);
		Host.Tap (OpenResults (1, 1).ResetPlayerprefs);
		Assert.Equal (0, PlayerPrefs.GetInt ("NoOfLevelsFinishedInMode1"));
	}

	[Fact]
	public void TheSharePromptShowsOnceForAChosenCharacterAndShareAsksTheService ()
	{
		// Character 2 with TempPlayerPrefs 1 shows the share prompt by 1.6 seconds and raises the
		// flag to 2, so the next opening shows none; character 3 shows none even with the flag at
		// 1.
		Save ("SelectedCharacter", 2);
		Save ("TempPlayerPrefs", 1);
		LevelComplete results = OpenResults (1, 1);
		Host.Run (1.6f);
		Assert.True (results.PopupObj.activeInHierarchy);
		Assert.Equal (2, PlayerPrefs.GetInt ("TempPlayerPrefs"));
		Host.Tap (results.ShareBtn);
		Assert.Contains ("Share: level complete", Printed.ToString ());

		results = OpenResults (1, 1);
		Host.Run (1.6f);
		Assert.False (results.PopupObj.activeInHierarchy);
		Save ("SelectedCharacter", 3);
		Save ("TempPlayerPrefs", 1);
		results = OpenResults (1, 1);
		Host.Run (1.6f);
		Assert.False (results.PopupObj.activeInHierarchy);
	}

	[Fact]
	public void TheSavedPictureShowsAtItsOwnSizeOnlyOnResultsScenes ()
	{
		MemoryStream png = new MemoryStream ();
		// A 3 by 2 RGBA PNG is saved as Base64 with a saved size of 64 by 64, so the 3 by 2
		// texture shown proves the decoded size is used, not the saved one.
		new ImageWriter ().WritePng (new byte[3 * 2 * 4], 3, 2, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, png);
		PlayerPrefs.SetString ("saveAs", Convert.ToBase64String (png.ToArray ()));
		Save ("saveAs_w", 64);
		Save ("saveAs_h", 64);
		OpenResults (1, 1);
		Texture picture = Find<Renderer> ("Picture").material.mainTexture;
		Assert.Equal (new[] { 3, 2 }, new[] { picture.width, picture.height });

		Host.Load ("Elsewhere");
		GameObject elsewhere = new GameObject ("Picture");
		elsewhere.AddComponent<Renderer> ();
		elsewhere.AddComponent<Getimage> ();
		// In the Elsewhere scene Getimage leaves the renderer without a texture.
		Host.Run (0.1f);
		Assert.Null (elsewhere.GetComponent<Renderer> ().material.mainTexture);
	}

	LevelCompleteBefore OpenInterstitial ()
	{
		Host.Load ("LevelCompleteBefore");
		// The component is added to a fresh object and passed through Host.Fill, then one frame
		// runs its start.
		LevelCompleteBefore before = Host.Fill (new GameObject ("LevelCompleteBefore").AddComponent<LevelCompleteBefore> ());
		Host.Frame (0.02f);
		return before;
	}

	[Fact]
	public void TheInterstitialSlidesInPraisesAsksForAnAdAndContinues ()
	{
		LevelCompleteBefore before = OpenInterstitial ();
		// At start the popup sits at x 0, Continue at 0.73 and the text is hidden; the text shows
		// by 1.1 seconds and the ad request by 1.6.
		Assert.Equal (new[] { 0f, 0.73f }, new[] { before.Popup.transform.position.x, before.ContinueBtn.transform.position.x });
		Assert.False (before.PopupText.enabled);
		Host.Run (1.1f);
		Assert.True (before.PopupText.enabled && before.PopUpText1.enabled);
		Assert.Equal ("Excellent Job!", before.PopUpText1.text);
		Host.Run (0.5f);
		Assert.Contains ("Ad on LevelComplete (2)", Printed.ToString ());
		Host.Tap (before.ContinueBtn);
		Assert.Equal ("LevelComplete", Scene);

		// Before the intro level is done the praise is fixed; afterwards it is one of three, and
		// opening the interstitial sets FirstTimeCameToLevelSelection to 1.
		Save ("IntroLevelIsDone", 1);
		before = OpenInterstitial ();
		Assert.Contains (before.PopUpText1.text, new[] { "Great Job!", "Bravo!", "Great Kill!" });
		Assert.Equal (1, PlayerPrefs.GetInt ("FirstTimeCameToLevelSelection"));
	}
}
