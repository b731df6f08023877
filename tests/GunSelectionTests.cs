using UnityEngine;
using Xunit;

public class GunSelectionTests : SceneTest
{
	GunSelection Hub { get { return Find<GunSelection> ("GunSelection"); } }

	[Fact]
	public void NextLoadsLevelSelectionHalfASecondLaterOrShowsTheEnergyPanelWithoutEnergy ()
	{
		Save ("Energy", 10);
		Save ("SelectedGunNumeberIs", 1);
		Open ("GunSelection");
		Host.Tap (Scenes.Buttons ["NextBtn"]);
		Host.Run (0.4f);
		Assert.Equal ("GunSelection", Scene);
		Host.Run (0.2f);
		Assert.Equal ("NewLevelselection", Scene);

		Save ("Energy", 0);
		Open ("GunSelection");
		Host.Tap (Scenes.Buttons ["NextBtn"]);
		Host.Run (1);
		Assert.Equal ("GunSelection", Scene);
		Assert.True (Hub.EnergyObj.activeInHierarchy);
	}
}
