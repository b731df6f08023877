/*
 * Covers the level-selection scene: OpenSelection saves 5 energy and a count of unlocked levels,
 * opens the scene and returns its component, and the tests tap level and page buttons. Level taps
 * go through the Loading 1 scene by way of LoadingNew1.LevelToLoad, which the SceneTest
 * constructor clears.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class NewLevelSelectionTests : SceneTest
{
	NewLevelSelection OpenSelection (int unlocked)
	{
		Save ("Energy", 5);
		Save ("UnlockedLevels", unlocked);
		Open ("NewLevelselection");
		return Find<NewLevelSelection> ("NewLevelSelection");
	}

	[Fact]
	public void StartShowsEnergyAndCashAndHidesTheLocksOfUnlockedLevels ()
	{
		Save ("TotalScore", 300);
		NewLevelSelection selection = OpenSelection (3);
		Assert.Equal ("5/10", selection.presentEnergy.text);
		Assert.Equal ("300", selection.Totalcash.text);
		// With 3 unlocked, the first three of the eight locks are hidden and the other five stay
		// shown.
		Assert.Equal (new[] { false, false, false, true, true, true, true, true }, selection.LockLevels.Select (l => l.activeInHierarchy));
	}

	[Fact]
	public void AnUnlockedLevelOpensThroughLoadingForOneEnergyAndALockedOneDoesNothing ()
	{
		OpenSelection (2);
		// With 2 unlocked, level 3 is locked: a second later no scene loaded, energy is still 5
		// and LevelToLoad stays null.
		Host.Tap (Scenes.Buttons ["Level3"]);
		Host.Run (1);
		Assert.Equal (new object[] { "NewLevelselection", 5, null }, new object[] { Scene, PlayerPrefs.GetInt ("Energy"), LoadingNew1.LevelToLoad });

		Host.Tap (Scenes.Buttons ["Level2"]);
		// An open level sets LevelToLoad and NewLevelSelNo at once, but the energy charge and the
		// Loading 1 scene come only between 0.4 and 0.5 seconds later; one more frame reaches the
		// level.
		Assert.Equal ("Level2", LoadingNew1.LevelToLoad);
		Assert.Equal (2, PlayerPrefs.GetInt ("NewLevelSelNo"));
		Host.Run (0.4f);
		Assert.Equal (5, PlayerPrefs.GetInt ("Energy"));
		Host.Run (0.1f);
		Assert.Equal ("Loading 1", Scene);
		Assert.Equal (4, PlayerPrefs.GetInt ("Energy"));
		Host.Frame (0.02f);
		Assert.Equal ("Level2", Scene);
	}

	[Fact]
	public void NextAndPrevSlideThePages ()
	{
		NewLevelSelection selection = OpenSelection (5);
		Host.Tap (Scenes.Buttons ["Next"]);
		// Next moves both pages 20 units left, Obj1 to -20 and Obj2 to 0, and Prev reverses it;
		// Level5 on the second page opens once shown.
		Assert.Equal (new[] { -20f, 0f }, new[] { selection.Obj1.transform.position.x, selection.Obj2.transform.position.x });
		Host.Tap (Scenes.Buttons ["Level5"]);
		Assert.Equal ("Level5", LoadingNew1.LevelToLoad);
		Host.Tap (Scenes.Buttons ["Prev"]);
		Assert.Equal (new[] { 0f, 20f }, new[] { selection.Obj1.transform.position.x, selection.Obj2.transform.position.x });
	}

	[Fact]
	public void UnlockAllLevelsAsksBillingAndNothingUnlocksUnpaid ()
	{
		NewLevelSelection selection = OpenSelection (1);
		Host.Tap (Scenes.Buttons ["UnlockAllLevels"]);
		Host.Run (1);
		// The unpaid third SKU leaves UnlockedLevels at 1 and the lock on level 2 in place.
		Assert.Contains ("Billing: " + InAppPurchaseManager.allSkus [2] + " not paid", Printed.ToString ());
		Assert.Equal (1, PlayerPrefs.GetInt ("UnlockedLevels"));
		Assert.True (selection.LockLevels [1].activeInHierarchy);
	}

	[Fact]
	public void BackEscapeSettingsAndMoreGames ()
	{
		OpenSelection (1);
		Host.Tap (Scenes.Buttons ["BackBtn"]);
		Assert.Equal ("GunSelection", Scene);
		OpenSelection (1);
		Escape ();
		Assert.Equal ("GunSelection", Scene);
		Host.Tap (OpenSelection (1).MoreGames);
		Assert.Contains ("OpenURL market://search?q=pub:", Printed.ToString ());
		Host.Tap (OpenSelection (1).SettingBtnTex);
		Assert.Equal ("SettingsScene", Scene);
	}
}
