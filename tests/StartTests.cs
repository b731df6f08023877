/*
 * Shooting the buffalo in Level1 kills it, saves one finished mode-1 level and, between 2.3 and
 * 2.6 seconds later, opens the results, whose first frame unlocks level 2 and pays 2000.
 */
using UnityEngine;
using Xunit;

public class StartTests : SceneTest
{
	[Fact]
	public void AKillInLevel1SavesProgressAndOpensTheResults ()
	{
		Save ("Energy", 9);
		Save ("UnlockedLevels", 1);
		Save ("NewLevelSelNo", 1);
		Save ("CurrentlyPlayingMode1", 1);
		Open ("Level1");
		Host.Tap (Find<FPSInputController> ("Player").Shoot);
		Assert.True (Find<Status> ("Buffalo").IsDead);
		Host.Run (2.3f);
		Assert.Equal ("Level1", Scene);
		Host.Run (0.3f);
		Assert.Equal ("LevelComplete", Scene);
		Assert.Equal (1, PlayerPrefs.GetInt ("NoOfLevelsFinishedInMode1"));
		Host.Frame (0.02f);
		Assert.Equal (2, PlayerPrefs.GetInt ("UnlockedLevels"));
		Assert.Equal (2000, PlayerPrefs.GetInt ("TotalScore"));
	}
}
