/*
 * Exercises the gun-selection hub scene through the test host. Each test saves player values,
 * opens the scene with OpenHub, then taps controls, advances simulated time and checks the loaded
 * scene, saved PlayerPrefs values and which hub objects are active. Scene loads from buttons are
 * delayed, so tests check both just before and just after that delay. Several tests reopen the hub
 * within one test, and saved values carry over between openings because only the SceneTest
 * constructor clears them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GunSelectionTests : SceneTest
{
	/// <summary>
	/// Looks up the component on every read, so it always refers to the hub in the most recently
	/// opened scene.
	/// </summary>
	GunSelection Hub { get { return Find<GunSelection> ("GunSelection"); } }

	/// <summary>Opens the hub with a player's save, gun 1 unless set, and lets it start.</summary>
	GunSelection OpenHub (int energy)
	{
		Save ("Energy", energy);
		// GetInt returns 0 for a missing key, so gun 1 is written only when the test has not
		// chosen a gun itself; the start test relies on this to keep gun 8.
		if (PlayerPrefs.GetInt ("SelectedGunNumeberIs") == 0) {
			Save ("SelectedGunNumeberIs", 1);
		}
		Open ("GunSelection");
		return Hub;
	}

	/// <summary>The scene loaded after a tap on what the picker finds in a new hub.</summary>
	string LoadedBy (System.Func<GunSelection, Object> target)
	{
		// Every call opens a new hub with 5 energy, so energy never blocks the tapped control,
		// then runs 0.6 seconds, past the load delay measured in the Next test.
		Host.Tap (target (OpenHub (5)));
		Host.Run (0.6f);
		return Scene;
	}

	[Fact]
	public void NextLoadsLevelSelectionHalfASecondLaterOrShowsTheEnergyPanelWithoutEnergy ()
	{
		OpenHub (10);
		Host.Tap (Scenes.Buttons ["NextBtn"]);
		// At 0.4 seconds the load has not happened yet and by 0.6 it has, so the delay lies
		// between the two.
		Host.Run (0.4f);
		Assert.Equal ("GunSelection", Scene);
		Host.Run (0.2f);
		Assert.Equal ("NewLevelselection", Scene);

		// With 0 energy Next loads nothing even after a full second, and the energy panel opens
		// instead.
		GunSelection hub = OpenHub (0);
		Host.Tap (Scenes.Buttons ["NextBtn"]);
		Host.Run (1);
		Assert.Equal ("GunSelection", Scene);
		Assert.True (hub.EnergyObj.activeInHierarchy);
	}

	[Fact]
	public void StartShowsTheSelectedGunItsStatsTheSavedCountsAndTheTimeToNextEnergy ()
	{
		Save ("SelectedGunNumeberIs", 8);
		Save ("TotalScore", 1234);
		Save ("TotalBadges", 5);
		GunSelection hub = OpenHub (7);
		// Only the eighth entry of GunForVisiblity is active, matching the saved gun number 8.
		Assert.Equal (new[] { false, false, false, false, false, false, false, true }, hub.GunForVisiblity.Select (g => g.activeInHierarchy));
		Assert.Equal (new float[] { 150, 145, 140, 140 }, new[] { hub.Gun1detail1, hub.Gun1detail2, hub.Gun1detail3, hub.Gun1detail4 }.Select (t => t.pixelInset.width));
		Assert.Equal ("7/10", hub.presentEnergy.text);
		Assert.Equal ("1234", hub.Totalcash.text);
		Assert.Equal ("5", hub.TotalNoOfBadges.text);
		// One missing energy point shows a one-minute countdown padded with five leading spaces;
		// 1.1 seconds later it reads 0:59.
		Assert.Equal ("     1:00", hub.TimeForNextEnergy.text);
		Host.Run (1.1f);
		Assert.Equal ("     0:59", hub.TimeForNextEnergy.text);
	}

	[Fact]
	public void EnergyRefillsOnePointAMinuteUpToTen ()
	{
		GunSelection hub = OpenHub (9);
		// After 59.5 seconds the tenth point has not refilled yet; one more second passes the
		// one-minute mark and energy reaches 10.
		Host.Run (59.5f, 0.5f);
		Assert.Equal (9, PlayerPrefs.GetInt ("Energy"));
		Host.Run (1, 0.5f);
		Assert.Equal (10, PlayerPrefs.GetInt ("Energy"));
		Assert.Equal ("10/10", hub.presentEnergy.text);
		// At full energy the countdown shows only the padding, and two more minutes add nothing,
		// so refills stop at 10.
		Assert.Equal ("     ", hub.TimeForNextEnergy.text);
		Host.Run (120, 1);
		Assert.Equal (10, PlayerPrefs.GetInt ("Energy"));
	}

	[Fact]
	public void TheUpgradePromptShowsAtMultiplesOfThreeUnlockedLevels ()
	{
		// 3 unlocked levels show the upgrade prompt and 4 do not.
		Save ("UnlockedLevels", 3);
		Assert.True (OpenHub (5).UpgradeObj.activeInHierarchy);
		Save ("UnlockedLevels", 4);
		Assert.False (OpenHub (5).UpgradeObj.activeInHierarchy);
	}

	[Fact]
	public void HardMissionCancelBlocksNextAndChangeGunAndContinueRunsNext ()
	{
		// Runs once with the hub's own GUITexture fields and once with the registered scene
		// buttons, covering both routes to the same controls.
		foreach (bool textures in new[] { true, false }) {
			GunSelection hub = OpenHub (5);
			// Invoke with zero delay only schedules the method; the following frame runs it and
			// opens the upgrade popup.
			hub.Invoke ("CallTheGunUpg", 0);
			Host.Frame (0.02f);
			Host.Tap (textures ? (Object)hub.MissionHardCancel : Scenes.Buttons ["CancelBtn"]);
			Host.Run (0.6f);
			// Cancel clears CanClickNext and hides the popup; afterwards neither Change Gun nor
			// Next loads a scene, and Next shows ContinueObj instead.
			Assert.False (hub.CanClickNext);
			Assert.False (hub.gunUpgradeObj.activeInHierarchy);
			Host.Tap (Scenes.Buttons ["ChangeGunBtn"]);
			Host.Tap (Scenes.Buttons ["NextBtn"]);
			Host.Run (0.6f);
			Assert.Equal ("GunSelection", Scene);
			Assert.True (hub.ContinueObj.activeInHierarchy);

			hub.Invoke ("CallTheGunUpg", 0);
			Host.Frame (0.02f);
			// Continue sets CanClickNext at once and then loads level selection without another
			// tap on Next.
			Host.Tap (textures ? (Object)hub.MissionHardContinue : Scenes.Buttons ["ContinueBtn"]);
			Assert.True (hub.CanClickNext);
			Host.Run (0.6f);
			Assert.Equal ("NewLevelselection", Scene);
		}
	}

	[Fact]
	public void TheEnergyPanelOpensClosesBuysEnergyAndPlaysAVideo ()
	{
		// 60000 cash is enough for one purchase with 10000 left over.
		Save ("TotalScore", 60000);
		GunSelection hub = OpenHub (3);
		Host.Tap (hub.EnergyBg);
		Assert.True (hub.energyObj.activeInHierarchy);
		Assert.False (hub.WeaponNames.activeInHierarchy);
		Host.Tap (hub.EnergyClose);
		Assert.False (hub.energyObj.activeInHierarchy);
		Host.Tap (hub.EnergyBg);
		// Escape closes the panel as EnergyClose does and also brings WeaponNames back.
		Escape ();
		Assert.False (hub.energyObj.activeInHierarchy);
		Assert.True (hub.WeaponNames.activeInHierarchy);

		Host.Tap (hub.EnergyBg);
		Host.Tap (hub.EnergyPurchase);
		Host.Run (0.2f);
		// Worked numbers: 3 + 10 = 13 energy for 50000 cash (60000 - 50000 = 10000), so a purchase
		// can raise energy above the refill limit of 10.
		Assert.Equal (13, PlayerPrefs.GetInt ("Energy"));
		Assert.Equal (10000, PlayerPrefs.GetInt ("TotalScore"));
		Host.Tap (hub.EnergyVideo);
		Assert.Equal (15, PlayerPrefs.GetInt ("Energy"));
		Assert.Contains ("Unity Ads shows rewardedVideo", Printed.ToString ());
	}

	[Fact]
	public void BuyingEnergyNeedsFiftyThousandCashElseOpensTheCashStore ()
	{
		// Exactly 50000 cash is enough: energy goes 0 to 10 and cash to 0; the second purchase
		// with no cash opens CashStore and leaves energy at 10.
		Save ("TotalScore", 50000);
		GunSelection hub = OpenHub (0);
		Host.Tap (hub.EnergyBg);
		Host.Tap (hub.EnergyPurchase);
		Host.Run (0.2f);
		Assert.Equal (new[] { 10, 0 }, new[] { PlayerPrefs.GetInt ("Energy"), PlayerPrefs.GetInt ("TotalScore") });
		Host.Tap (hub.EnergyPurchase);
		Host.Run (0.2f);
		Assert.Equal ("CashStore", Scene);
		Assert.Equal (10, PlayerPrefs.GetInt ("Energy"));
	}

	[Fact]
	public void OverlaysKeepTheEnergyBarCashAndSettingsShut ()
	{
		// With 3 unlocked levels the upgrade prompt is up at start, and while it is up the energy
		// bar and cash taps do nothing.
		Save ("UnlockedLevels", 3);
		GunSelection hub = OpenHub (5);
		Host.Tap (hub.EnergyBg);
		Host.Tap (hub.Cashbg);
		Assert.False (hub.energyObj.activeInHierarchy);
		Host.Tap (hub.CloseBtn);
		// After the prompt is closed, showing TaskObj or gunUpgradeObj again blocks the energy
		// bar, and under gunUpgradeObj the settings tap is ignored too.
		Assert.False (hub.UpgradeObj.activeInHierarchy);
		hub.TaskObj.SetActive (true);
		Host.Tap (hub.EnergyBg);
		Assert.False (hub.energyObj.activeInHierarchy);
		hub.TaskObj.SetActive (false);
		hub.gunUpgradeObj.SetActive (true);
		Host.Tap (hub.SettingBtnTex);
		Host.Tap (hub.EnergyBg);
		Assert.False (hub.energyObj.activeInHierarchy);
		hub.gunUpgradeObj.SetActive (false);
		Host.Tap (hub.EnergyBg);
		Assert.True (hub.energyObj.activeInHierarchy);
		// Still in GunSelection after 0.6 seconds, so the blocked cash and settings taps scheduled
		// no load.
		Host.Run (0.6f);
		Assert.Equal ("GunSelection", Scene);
	}

	[Fact]
	public void ButtonsOpenTheirScenes ()
	{
		Assert.Equal ("CashStore", LoadedBy (h => h.Cashbg));
		// The cash button also records where the store was opened from, under FromGunSel.
		Assert.Equal ("MovedToCashStoreFrmMode1LevelSel", PlayerPrefs.GetString ("FromGunSel"));
		Assert.Equal ("SettingsScene", LoadedBy (h => h.SettingBtnTex));
		Assert.Equal ("GunChange", LoadedBy (h => h.UpgradeBtn));
		Assert.Equal ("GunUpgrade", LoadedBy (h => h.GoUpgradeBtn));
		string[] buttons = { "ChangeGunBtn", "ShopBtn", "UpgradeBtn", "NormalUpgradeBtn", "PurchaseBtn", "BackBtn", "SettingsBtn" };
		string[] scenes = { "GunChange", "GunChange", "GunUpgrade", "GunUpgrade", "EnergyStore", "MenuNew", "SettingsScene" };
		for (int i = 0; i < buttons.Length; i++) {
			// The lambda captures the shared loop variable i, which works because LoadedBy calls
			// it before i changes.
			Assert.Equal (scenes [i], LoadedBy (h => Scenes.Buttons [buttons [i]]));
		}

		GunSelection hub = OpenHub (5);
		Host.Tap (hub.MoreGames);
		Host.Tap (hub.ADBtn);
		Assert.Contains ("OpenURL market://search?q=pub:", Printed.ToString ());
		Assert.Contains ("Interstitial ad", Printed.ToString ());
		// With no panel open, Escape leaves for MenuNew.
		Escape ();
		Assert.Equal ("MenuNew", Scene);
	}

	[Fact]
	public void BackAndEscapeShutPanelsBeforeGoingToTheMenu ()
	{
		GunSelection hub = OpenHub (5);
		Host.Tap (hub.EnergyBg);
		// With the energy panel open, Back only closes it and restores WeaponNames; no scene
		// loads.
		Host.Tap (Scenes.Buttons ["BackBtn"]);
		Host.Run (0.6f);
		Assert.Equal ("GunSelection", Scene);
		Assert.False (hub.energyObj.activeInHierarchy);
		Assert.True (hub.WeaponNames.activeInHierarchy);

		Save ("UnlockedLevels", 3);
		hub = OpenHub (5);
		// The first Escape closes the upgrade prompt and the second leaves for MenuNew.
		Escape ();
		Assert.False (hub.UpgradeObj.activeInHierarchy);
		Assert.Equal ("GunSelection", Scene);
		Escape ();
		Assert.Equal ("MenuNew", Scene);
	}

	[Fact]
	public void TheFreeGiftComesWhenItsTimeRunsOutWithFireworksAndPaysOnClaim ()
	{
		Save ("TotalScore", 500);
		GunSelection hub = OpenHub (10);
		// The gift timer runs 600 seconds: at 599 + 1 = 600 the gift is still hidden, by 601.5 it
		// shows and the hub's buttons are hidden.
		Host.Run (599, 1);
		Assert.False (hub.FreeGiftObj.activeInHierarchy);
		Host.Run (1.5f);
		Assert.True (hub.FreeGiftObj.activeInHierarchy);
		Assert.False (hub.ButtonsObj.activeInHierarchy);
		// Fireworks keep spawning while the gift is shown: 4 objects, then 8 two seconds later.
		Assert.Equal (4, Fireworks ());
		Host.Run (2);
		Assert.Equal (8, Fireworks ());

		Host.Tap (Scenes.Buttons ["FreeGiftClaim"]);
		// Claim pays 100 cash after a delay between 0.7 and 0.9 seconds, so 500 becomes 600.
		Host.Run (0.7f);
		Assert.Equal (500, PlayerPrefs.GetInt ("TotalScore"));
		Host.Run (0.2f);
		Assert.Equal (600, PlayerPrefs.GetInt ("TotalScore"));
		Assert.False (hub.FreeGiftObj.activeInHierarchy);
		Assert.True (hub.FreeGiftScriptObj.TempBool);
		// The gift script's timer is reset to 600 seconds; precision 0 compares both values
		// rounded to whole numbers.
		Assert.Equal (600, hub.FreeGiftScriptObj.TimeToCallTheFreeGift, 0);
		int shown = Fireworks ();
		// No fireworks are added after the claim.
		Host.Run (4);
		Assert.Equal (shown, Fireworks ());
	}

	static int Fireworks ()
	{
		// Counts the host's live objects named BlueFireworkEffect.
		return Host.objects.Count (o => o.name == "BlueFireworkEffect");
	}

	[Fact]
	public void UnlockAllWeaponsAsksBillingAndNothingUnlocksUnpaid ()
	{
		GunSelection hub = OpenHub (5);
		Host.Tap (Scenes.Buttons ["UnlockAllWeapons"]);
		Host.Run (1);
		Assert.Contains ("Billing: " + InAppPurchaseManager.allSkus [1] + " not paid", Printed.ToString ());
		Assert.Equal ("GunSelection", Scene);
		Assert.Equal (new[] { true, false }, hub.GunForVisiblity.Take (2).Select (g => g.activeInHierarchy));
	}

	[Fact]
	public void TaskTextAndHuntStartThePlayingModesLevel ()
	{
		// With these saved values the task reads "Kill 1 Hyena." with a 200 cash reward.
		Save ("TextDisplayCount", 2);
		Save ("CurrentlyPlayingMode1", 1);
		GunSelection hub = OpenHub (5);
		hub.Invoke ("DisplayText", 0);
		Host.Frame (0.02f);
		Assert.Equal ("Kill 1 Hyena.", hub.TaskText.text);
		Assert.Equal ("200", hub.CashToEarnText.text);
		// Hunt spends one energy, 5 to 4, and loads Mode1 within two frames.
		hub.Invoke ("HuntBtnAction", 0);
		Host.Frame (0.02f);
		Host.Frame (0.02f);
		Assert.Equal ("Mode1", Scene);
		Assert.Equal (4, PlayerPrefs.GetInt ("Energy"));
	}

	[Fact]
	public void HuntStaysWithoutEnergyAfterCancelAndInFreeMode ()
	{
		Save ("CurrentlyPlayingMode1", 1);
		// Three cases keep the hub open: with 0 energy Hunt opens the energy panel, and with
		// CanClickNext false it shows ContinueObj.
		GunSelection hub = OpenHub (0);
		hub.Invoke ("HuntBtnAction", 0);
		Host.Run (0.1f);
		Assert.True (hub.EnergyObj.activeInHierarchy);

		hub = OpenHub (5);
		hub.CanClickNext = false;
		hub.Invoke ("HuntBtnAction", 0);
		Host.Run (0.1f);
		Assert.True (hub.ContinueObj.activeInHierarchy);

		// Mode 2 with LevelSelection.CurrentCount 1 switches to FreeMode without loading or
		// spending energy; CurrentCount is static, so the SceneTest constructor resets it to 0 for
		// later tests.
		Save ("CurrentlyPlayingMode1", 2);
		LevelSelection.CurrentCount = 1;
		hub = OpenHub (5);
		hub.Invoke ("HuntBtnAction", 0);
		Host.Run (0.1f);
		Assert.True (hub.FreeMode);
		Assert.Equal (new[] { "GunSelection", "5" }, new[] { Scene, PlayerPrefs.GetInt ("Energy").ToString () });
	}
}
