/*
 * Runs the weapon screen shown before a hunt. Start scales the GUITextures from a 1280x800 layout
 * and shows only the selected gun. It also slides the header, footer and gun panels into place and
 * fills in badges, cash and energy from PlayerPrefs. Each Update polls taps on GUITexture screen
 * rects and, on mouse release, a 2D raycast against named colliders; most buttons punch-scale,
 * play a sound and run their action through Invoke after a short delay. PlayerPrefs keys such as
 * "Energy", "TotalScore", "CallFreeGift" and "SelectedGunNumeberIs" are the state this screen
 * shares with the free gift timer and other scenes. CanClickNext decides whether Next and Hunt
 * move on or show the hard-mission panel, and energy below 1 opens the energy panel instead.
 */
using UnityEngine;
using System;

public class GunSelection : MonoBehaviour
{
	
	/// <summary>
	/// Only sized in Start. Presses on Next reach this script through the raycast on a collider
	/// named "NextBtn", not through this texture's rect.
	/// </summary>
	public GUITexture NextBtn;
	/// <summary>
	/// A tap inside this texture's screen rect, while it is active and enabled, loads the
	/// GunUpgrade scene at once.
	/// </summary>
	public GUITexture GoUpgradeBtn;
	public GUITexture CancelBtn;
	public GUITexture BackBtn;
	public GUITexture WeaponblackImage;
	public GUITexture UpgradeHelpTex;
	public GUITexture HelpTex;
	/// <summary>
	/// Upgrade panel. While it is active, taps on the energy counter, cash, badges, settings and
	/// the ad button are ignored, and hard-mission Continue, Cancel and Hunt all hide it.
	/// </summary>
	public GameObject gunUpgradeObj;
	/// <summary>
	/// Hard-mission panel. It is shown when Next or Hunt is pressed while CanClickNext is false,
	/// and its Continue and Cancel buttons hide it again.
	/// </summary>
	public GameObject ContinueObj;
	public GUIText UpgradeInfo;
	/// <summary>
	/// One object per gun, indexed by the stored gun number minus one, so gun 1 is element 0 and
	/// gun 8 is element 7.
	/// </summary>
	public GameObject[] GunForVisiblity;

	/// <summary>
	/// True only when LevelSelection.CurrentCount is 1 and "CurrentlyPlayingMode1" is 2. While it
	/// is set, HuntBtnAction starts no level.
	/// </summary>
	public bool FreeMode;
	/// <summary>
	/// Starts true in Start. Hard-mission Cancel sets it false and Continue sets it true. While it
	/// is false, Next and Hunt open the hard-mission panel and ChangeGunAction does nothing.
	/// </summary>
	public bool CanClickNext;
	public int SelectedGunNumber;

	public bool TempBool;
	public GameObject FooterObj;
	public GameObject GunsObj;
	public GameObject HeaderObj;
	public GameObject UpperBar;
	/// <summary>
	/// Static, so the value outlives the scene load that follows the tap that sets it.
	/// </summary>
	public static string ToWhichScenePlayerMoved;
	public GUIText UpgradeHelpText;
	public GUITexture EnergyBg;
	public GUITexture Cashbg;
	public GUITexture Badgebg;
	public GUITexture MoreGames;
	public GUITexture SettingBtnTex;
	public GUITexture ADBtn;
	public GUIText TotalNoOfBadges;
	public GUIText Totalcash;
	/// <summary>
	/// Reset to "none" on every Start of this screen.
	/// </summary>
	public static string ToWhichStateMoved;
	/// <summary>
	/// Panel that Next and Hunt open when energy is below 1. It differs from energyObj only by the
	/// case of its first letter; every close path here hides both.
	/// </summary>
	public GameObject EnergyObj;
	public GameObject WeaponNames;
	public GUIText presentEnergy;
	public GUIText TimeForNextEnergy;
	/// <summary>
	/// Panel opened by tapping the energy counter. It is closed together with EnergyObj by Back,
	/// Escape and the energy close button.
	/// </summary>
	public GameObject energyObj;
	public GUITexture BlackBg;
	public GUITexture EnergyFrame;
	public GUITexture EnergyPurchase;
	public GUITexture EnergyVideo;
	public GUITexture EnergyClose;
	public GUITexture MissionHadrBg;
	public GUITexture MissionhardFrame;
	public GUITexture MissionHardContinue;
	public GUITexture MissionHardCancel;
	public GUITexture GunDetails;
	public GUITexture Gun1detail1;
	public GUITexture Gun1detail2;
	public GUITexture Gun1detail3;
	public GUITexture Gun1detail4;
	public GUITexture BlackBgTransparent;
	/// <summary>
	/// Played by the raycast buttons only when "SoundOn" is 0, which this screen treats as sound
	/// enabled.
	/// </summary>
	public AudioClip ButtonActionSound;
	public GameObject FreeGiftObj;
	public GameObject ButtonsObj;
	public GameObject FreeGiftBg;
	public GameObject ClaimBtn;
	public GameObject FreeGiftBg2;
	public GameObject FreeGiftClaimedImg;
	private int TotalSeconds;


	private DateTime oldTime;
	private DateTime CurrentTme;

	/// <summary>
	/// Cleared by CountDown once energy goes above 9.
	/// </summary>
	public bool TimerOn;
	/// <summary>
	/// Static "m:ss" text written by CountDown; for example Timer 59 gives "0:59" and Timer 75
	/// gives "1:15".
	/// </summary>
	public static String CountDownTimer;

	/// <summary>
	/// Looked up by name in Start. FreeGiftBtnAction resets its timer fields after a claim.
	/// </summary>
	public FreeGiftScript FreeGiftScriptObj;

	/// <summary>
	/// Spawn points for the four firework effects that InstParticle creates on each call.
	/// </summary>
	public GameObject InstPos1;
	public GameObject InstPos2;
	public GameObject InstPos3;
	public GameObject InstPos4;

	/// <summary>
	/// True means the repeating fireworks for the current gift have not been started yet. Update
	/// starts them once and sets it false, and a gift flag of 0 sets it true again.
	/// </summary>
	public bool TempBoolForPart;
	public GUITexture TaskDisplayFrame;
	public GUITexture TaskDisplayBG;
	public GUITexture TaskDisplayClose;
	public GUITexture HuntBtn;
	public GameObject TaskObj;
	public GameObject TaskPos;
	public GUIText TaskText;
	public GUIText CashToEarnText;
	public GUIText BadgesToEarnText;
	/// <summary>
	/// Upgrade prompt, hidden at start. While it is active it blocks Next, Change Gun, Back, the
	/// energy counter, the energy purchase and the cash button.
	/// </summary>
	public GameObject UpgradeObj;
	public GUITexture UpgradeBtn;
	public GUITexture UpgBg;
	public GUITexture CloseBtn;
	public GUITexture UpgBlackImg;
	public GUIText UpgText;
	DateTime CurrentTime = System.DateTime.Now;
	/// <summary>
	/// Counts down one per CountDown call; the decrement comes first, so the first text shown from
	/// 60 is "0:59".
	/// </summary>
	int Timer = 60;
	/// <summary>
	/// Reference layout size. GuiTextureSizer turns pixel sizes given for this 1280x800 layout into
	/// sizes for the current screen.
	/// </summary>
	private float buildTexPageWidth = 1280;
	private float buildTexPageHeight = 800;

	// Use this for initialization
	void Start ()
	{


		// Hidden first so that only the unlocked-level check below can show it.
		UpgradeObj.gameObject.SetActive (false);
		TempBoolForPart = true;

		// The scene needs an object named "FreeGift" that GameObject.Find can reach; Find returns
		// null otherwise, and the GetComponent call on null throws.
		FreeGiftScriptObj = GameObject.Find ("FreeGift").GetComponent<FreeGiftScript> ();
		Debug.Log (TotalSeconds);
		// Sizes are in reference pixels. On a 1920x1200 screen, 689x472 becomes 1033.5 by 708,
		// because width scales by 1920/1280 and height by 1200/800.
		GuiTextureSizer (TaskDisplayFrame, 689, 472); 
		GuiTextureSizer (TaskDisplayClose, 54, 45); 
		GuiTextureSizer (TaskDisplayBG, 1280, 800); 
		GuiTextureSizer (HuntBtn, 219, 69);

		GuiTextureSizer (UpgradeBtn, 219, 68); 
		GuiTextureSizer (UpgBg, 729, 502); 
		GuiTextureSizer (CloseBtn, 54, 45); 
		GuiTextureSizer (UpgBlackImg, 1280, 800); 
		// The embedded newline and leading spaces split the prompt over two lines; its font size
		// follows the screen width, so 1280 pixels gives 42.
		UpgText.text = "Upgrade Your Weapon to \n        perform better";
		UpgText.fontSize = Screen.width / 30;
		// The task panel starts hidden; only its close button handler below changes its state
		// again.
		TaskDisplayFrame.enabled = false;
		TaskDisplayBG.enabled = false;
		TaskDisplayClose.enabled = false;
		HuntBtn.enabled = false;
		// The upgrade prompt appears when the unlocked-level count is a multiple of 3 from 3 to
		// 27. For example 12 shows it, 13 or 30 do not, and a missing key reads as 0 and shows
		// nothing.
		if (PlayerPrefs.GetInt ("UnlockedLevels") == 3 || PlayerPrefs.GetInt ("UnlockedLevels") == 6 || PlayerPrefs.GetInt ("UnlockedLevels") == 9 || PlayerPrefs.GetInt ("UnlockedLevels") == 12 || PlayerPrefs.GetInt ("UnlockedLevels") == 15 || PlayerPrefs.GetInt ("UnlockedLevels") == 18 || PlayerPrefs.GetInt ("UnlockedLevels") == 21 || PlayerPrefs.GetInt ("UnlockedLevels") == 24 || PlayerPrefs.GetInt ("UnlockedLevels") == 27) {
			UpgradeObj.gameObject.SetActive (true); 
		}


	


		GuiTextureSizer (BlackBgTransparent, 1280, 800); 


	

		// The four detail bars grow with the gun number and are all 16 reference pixels high. Gun
		// 1 gets 100, 80, 70 and 90 wide, and gun 8 gets 150, 145, 140 and 140. Any other stored
		// number leaves them at their scene sizes.
		if (PlayerPrefs.GetInt ("SelectedGunNumeberIs") == 1) {
			GuiTextureSizer (Gun1detail1, 100, 16); 
			GuiTextureSizer (Gun1detail2, 80, 16);
			GuiTextureSizer (Gun1detail3, 70, 16);
			GuiTextureSizer (Gun1detail4, 90, 16);
		
		}
		if (PlayerPrefs.GetInt ("SelectedGunNumeberIs") == 2) {
			GuiTextureSizer (Gun1detail1, 110, 16); 
			GuiTextureSizer (Gun1detail2, 90, 16);
			GuiTextureSizer (Gun1detail3, 80, 16);
			GuiTextureSizer (Gun1detail4, 100, 16);
		}
		if (PlayerPrefs.GetInt ("SelectedGunNumeberIs") == 3) {
			GuiTextureSizer (Gun1detail1, 120, 16); 
			GuiTextureSizer (Gun1detail2, 100, 16);
			GuiTextureSizer (Gun1detail3, 90, 16);
			GuiTextureSizer (Gun1detail4, 110, 16);
		}
		if (PlayerPrefs.GetInt ("SelectedGunNumeberIs") == 4) {
			GuiTextureSizer (Gun1detail1, 130, 16); 
			GuiTextureSizer (Gun1detail2, 110, 16);
			GuiTextureSizer (Gun1detail3, 100, 16);
			GuiTextureSizer (Gun1detail4, 120, 16);
		}
		if (PlayerPrefs.GetInt ("SelectedGunNumeberIs") == 5) {
			GuiTextureSizer (Gun1detail1, 135, 16); 
			GuiTextureSizer (Gun1detail2, 120, 16);
			GuiTextureSizer (Gun1detail3, 110, 16);
			GuiTextureSizer (Gun1detail4, 125, 16);
		}
		if (PlayerPrefs.GetInt ("SelectedGunNumeberIs") == 6) {
			GuiTextureSizer (Gun1detail1, 140, 16); 
			GuiTextureSizer (Gun1detail2, 130, 16);
			GuiTextureSizer (Gun1detail3, 120, 16);
			GuiTextureSizer (Gun1detail4, 130, 16);
		}
		if (PlayerPrefs.GetInt ("SelectedGunNumeberIs") == 7) {
			GuiTextureSizer (Gun1detail1, 145, 16); 
			GuiTextureSizer (Gun1detail2, 140, 16);
			GuiTextureSizer (Gun1detail3, 130, 16);
			GuiTextureSizer (Gun1detail4, 135, 16);
		}
		if (PlayerPrefs.GetInt ("SelectedGunNumeberIs") == 8) {
			GuiTextureSizer (Gun1detail1, 150, 16); 
			GuiTextureSizer (Gun1detail2, 145, 16);
			GuiTextureSizer (Gun1detail3, 140, 16);
			GuiTextureSizer (Gun1detail4, 140, 16);
		}
		// Sizes the detail frame and the hard-mission panel: a full-screen backdrop, a 760x400
		// frame and two 280x84 buttons.
		GuiTextureSizer (GunDetails, 298, 132); 
		GuiTextureSizer (MissionHadrBg, 1280, 800); 
		GuiTextureSizer (MissionhardFrame, 760, 400); 
		GuiTextureSizer (MissionHardContinue, 280, 84);
		GuiTextureSizer (MissionHardCancel, 280, 84); 
		
		// Sizes the energy panel parts: a full-screen backdrop, a 760x536 frame, the purchase and
		// video buttons, and the close button.
		GuiTextureSizer (BlackBg, 1280, 800); 
		GuiTextureSizer (EnergyFrame, 760, 536); 
		GuiTextureSizer (EnergyPurchase, 274, 86); 
		GuiTextureSizer (EnergyVideo, 274, 86); 
		GuiTextureSizer (EnergyClose, 54, 54); 
		// Both energy panels start closed and the weapon names visible, the state that Back and
		// Escape return to.
		energyObj.gameObject.SetActive (false);
		EnergyObj.gameObject.SetActive (false);
		WeaponNames.gameObject.SetActive (true);
		ToWhichStateMoved = "none";
		// Top-bar counters and small buttons, all sized from the same reference layout.
		GuiTextureSizer (EnergyBg, 215, 55);
		GuiTextureSizer (Cashbg, 215, 55);
		GuiTextureSizer (Badgebg, 215, 55);
		GuiTextureSizer (MoreGames, 72, 51);
		GuiTextureSizer (SettingBtnTex, 67, 48);
		GuiTextureSizer (ADBtn, 52, 64); 
		GuiTextureSizer (HelpTex, 64, 64);
		// Starts the slide-in tweens. iTween plays them over the following frames, so the setup
		// below finishes first.
		StartingTween ();
		GuiTextureSizer (UpgradeHelpTex, 927, 270);
		UpgradeHelpText.text = "Hey," + 
			"Good going! But your weapon need\n" + 
				"a little more kick." + 
				"Let's upgrade it. ";
		// Font scales with screen width only; a 1280-pixel-wide screen gives 32.
		UpgradeHelpText.fontSize = Screen.width / 40;
		GuiTextureSizer (WeaponblackImage, 644, 91);
		TempBool = true;
		// Next is allowed until a hard-mission Cancel turns it off.
		CanClickNext = true;
		GuiTextureSizer (NextBtn, 244, 72);
		gunUpgradeObj.SetActive (false);
		ContinueObj.SetActive (false);
		// Reads "SelectedGunNumeberIs" and uses it as an index, so the stored value must run from
		// 1 to the length of GunForVisiblity. A value of 0 indexes -1 and throws.
		MakeTheGunsVisibiltyOff ();
		// Badges are also refreshed every frame in Update; cash is written only here.
		TotalNoOfBadges.text = PlayerPrefs.GetInt ("TotalBadges").ToString ();
		TotalNoOfBadges.fontSize = Screen.width / 38;
		Totalcash.text = PlayerPrefs.GetInt ("TotalScore").ToString ();
		Totalcash.fontSize = Screen.width / 38;

		// Free mode needs both conditions. Any other count or mode value leaves the normal
		// energy-spending path in HuntBtnAction.
		if (LevelSelection.CurrentCount == 1 && PlayerPrefs.GetInt ("CurrentlyPlayingMode1") == 2) {
			FreeMode = true;
		} else {
			FreeMode = false;
		}
	}

	/// <summary>
	/// Moves the footer, header and upper bar to (0, 0) over 0.5 seconds and the guns panel to
	/// (-2.5, -0.6) over 0.7 seconds, all easing in cubically, so the guns arrive last.
	/// </summary>
	void StartingTween ()
	{

		iTween.MoveTo (FooterObj.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "easeType", iTween.EaseType.easeInCubic));
		iTween.MoveTo (GunsObj.gameObject, iTween.Hash ("x", -2.5f, "y", -0.6f, "time", 0.7f, "easeType", iTween.EaseType.easeInCubic));
		iTween.MoveTo (HeaderObj.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "easeType", iTween.EaseType.easeInCubic));
		iTween.MoveTo (UpperBar.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "easeType", iTween.EaseType.easeInCubic));
	}

	/// <summary>
	/// Each pass turns off gun i and turns the selected gun back on. After the loop only the
	/// selected gun is active: with gun 3 stored and five guns, element 2 ends active and elements
	/// 0, 1, 3 and 4 end inactive.
	/// </summary>
	void MakeTheGunsVisibiltyOff ()
	{
	
		for (int i=0; i<GunForVisiblity.Length; i++) {
			GunForVisiblity [i].gameObject.SetActive (false);
			GunForVisiblity [PlayerPrefs.GetInt ("SelectedGunNumeberIs") - 1].gameObject.SetActive (true);
		}
	}

	/// <summary>
	/// Shows the upgrade panel. While it is open, the taps listed on gunUpgradeObj are ignored.
	/// </summary>
	void CallTheGunUpg ()
	{

		gunUpgradeObj.SetActive (true);
	
	}

	/// <summary>
	/// Trades 50000 cash for 10 energy. With 60000 cash this leaves 10000 and adds 10 energy; with
	/// 49999 it changes nothing and loads the CashStore scene.
	/// </summary>
	void GetMoreEnergyAction ()
	{
		// The check and the subtraction read the same stored value, so cash never goes below zero
		// here.
		if (PlayerPrefs.GetInt ("TotalScore") >= 50000) {
			PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") - 50000);
			PlayerPrefs.SetInt ("Energy", PlayerPrefs.GetInt ("Energy") + 10); 
		} else {
			Application.LoadLevel ("CashStore");
		}



	}


	/// <summary>
	/// Closes an open energy panel; with none open, goes back to the main menu.
	/// </summary>
	void BackBtnAction ()
	{

		// Weapon names come back on every path, because both energy panels hide them while open.
		WeaponNames.gameObject.SetActive (true);
		if (energyObj.activeInHierarchy || EnergyObj.activeInHierarchy) {
			Debug.Log ("Energy");
			energyObj.gameObject.SetActive (false);
			EnergyObj.gameObject.SetActive (false);
		} else {
			Application.LoadLevel ("MenuNew");
		}
	}


	/// <summary>
	/// Meant to run repeatedly through Invoke. Each call subtracts one second and formats minutes
	/// and seconds; for example Timer 61 becomes 60, giving minutes 1 and seconds 0, shown as
	/// "1:00".
	/// </summary>
	void CountDown ()
	{
		Timer--;
		int minutes = Mathf.FloorToInt (Timer / 60F);
		int seconds = Mathf.FloorToInt (Timer - minutes * 60);
		CountDownTimer = string.Format ("{0:0}:{1:00}", minutes, seconds);
		// Energy above 9 means full, so the repeat is cancelled, the timer text is emptied and
		// TimerOn is cleared.
		if (PlayerPrefs.GetInt ("Energy") > 9) {
			CancelInvoke ("CountDown");
			CountDownTimer = string.Empty;
			TimerOn = false;
		}
	}



	/// <summary>
	/// Spawns four "BlueFireworkEffect" prefabs from Resources, one at each InstPos position and
	/// rotation. Each call adds four more objects, and Update repeats it every 2 seconds while a
	/// gift is waiting.
	/// </summary>
	void InstParticle ()
	{

		Instantiate (Resources.Load ("BlueFireworkEffect"), InstPos1.transform.position, InstPos1.transform.rotation);
		Instantiate (Resources.Load ("BlueFireworkEffect"), InstPos2.transform.position, InstPos2.transform.rotation);
		Instantiate (Resources.Load ("BlueFireworkEffect"), InstPos3.transform.position, InstPos3.transform.rotation);
		Instantiate (Resources.Load ("BlueFireworkEffect"), InstPos4.transform.position, InstPos4.transform.rotation);

	}

	// Update is called once per frame
	void Update ()
	{
		// Refreshed every frame so that badge changes made elsewhere show without reloading the
		// scene.
		TotalNoOfBadges.text = PlayerPrefs.GetInt ("TotalBadges").ToString ();
		// A gift flag of 0 hides the gift panel, brings the buttons back and stops the repeating
		// fireworks, ready to start them for the next gift. A flag that is neither 0 nor 1 changes
		// nothing here.
		if (PlayerPrefs.GetInt ("CallFreeGift") == 0) {

			FreeGiftObj.gameObject.SetActive (false);
			ButtonsObj.gameObject.SetActive (true);
			CancelInvoke ("InstParticle");
			TempBoolForPart = true;
		}


		// A gift flag of 1 shows the gift panel and hides the main buttons and the task panel on
		// every frame the flag stays set.
		if (PlayerPrefs.GetInt ("CallFreeGift") == 1) {
			
			FreeGiftObj.gameObject.SetActive (true);
			ButtonsObj.gameObject.SetActive (false);
			TaskObj.gameObject.SetActive (false);
		}
		// TempBoolForPart makes this start the repeat only once per gift. The first burst comes at
		// once and then every 2 seconds, until a flag of 0 cancels it.
		if (PlayerPrefs.GetInt ("CallFreeGift") == 1 && TempBoolForPart == true) {

			InvokeRepeating ("InstParticle", 0F, 2.0f);
			TempBoolForPart = false;

		}
		// A tap on the more-games button opens a store search through Application.OpenURL.
		Rect GetMoreGame = MoreGames.GetScreenRect ();
		if (GetMoreGame.Contains (Input.mousePosition) && Input.GetMouseButtonDown (0)) {
			
			Application.OpenURL ("market://search?q=pub:daldaLor Entertainment");

		}




		// Opens the tap-to-view energy panel only while its counter is active and enabled and no
		// gun-upgrade, task or upgrade panel is open. The weapon names are hidden so they don't
		// sit over the panel.
		Rect CheckEnergyBg = EnergyBg.GetScreenRect ();
		if (CheckEnergyBg.Contains (Input.mousePosition) && Input.GetMouseButtonDown (0) && EnergyBg.isActiveAndEnabled == true && (!gunUpgradeObj.activeInHierarchy) && (!TaskObj.activeInHierarchy) && (!UpgradeObj.gameObject.activeInHierarchy)) {
			

			WeaponNames.gameObject.SetActive (false);
			Debug.Log ("Activate the Energyobj");
			energyObj.gameObject.SetActive (true);
		
		}
		// Shows stored energy out of 10, for example "7/10". Font size is the integer share of the
		// screen width, so 1280 gives 33.
		presentEnergy.text = PlayerPrefs.GetInt ("Energy").ToString () + "/10";
		presentEnergy.fontSize = Screen.width / 38;
		// The countdown text comes from EnergyCalculator's static timer, padded with leading
		// spaces.
		TimeForNextEnergy.text = "     " + EnergyCalculator.CountDownTimer;
		TimeForNextEnergy.fontSize = Screen.width / 40;
		Rect CheckCashbg = Cashbg.GetScreenRect ();
		// Records the return route in "FromGunSel" before loading CashStore, so the store can tell
		// where the player came from.
		if (CheckCashbg.Contains (Input.mousePosition) && Input.GetMouseButtonDown (0)  && !gunUpgradeObj.activeInHierarchy && !UpgradeObj.gameObject.activeInHierarchy) {

			PlayerPrefs.SetString ("FromGunSel", "MovedToCashStoreFrmMode1LevelSel");
			Application.LoadLevel ("CashStore");
	
		}
		Rect EnergyGetMore = EnergyPurchase.GetScreenRect ();


		Rect CheckBadgebg = Badgebg.GetScreenRect ();
		if (CheckBadgebg.Contains (Input.mousePosition) && Input.GetMouseButtonDown (0)  && !gunUpgradeObj.activeInHierarchy) {

		}


		// The purchase runs 0.1 seconds later through GetMoreEnergyAction, and only while the
		// purchase button is active and enabled and the upgrade prompt is closed.
		if (EnergyGetMore.Contains (Input.mousePosition) && Input.GetMouseButtonDown (0) && EnergyPurchase.isActiveAndEnabled == true && (!UpgradeObj.gameObject.activeInHierarchy)) {


			Invoke ("GetMoreEnergyAction", 0.1f);

		}



		// A tap inside the upgrade prompt's button rect loads the GunChange scene at once, with no
		// delay or sound.
		Rect CheckUpgradeBtn = UpgradeBtn.GetScreenRect ();
		if (CheckUpgradeBtn.Contains (Input.mousePosition) && Input.GetMouseButtonDown (0))
		
		{
			Application.LoadLevel ("GunChange");
		
		
		}
		// Closing the prompt clears the block it puts on Next, Change Gun, Back and the energy and
		// cash taps.
		Rect CheckCloseBtn = CloseBtn.GetScreenRect ();
		
		if (CheckCloseBtn.Contains (Input.mousePosition) && Input.GetMouseButtonDown (0))
		
		{

			UpgradeObj.gameObject.SetActive (false);
		
		
		}
		
		// Rewarded video for energy. Unity Ads is initialized on the first tap if needed, and the
		// video is shown only when the "rewardedVideo" placement is ready; otherwise the tap does
		// nothing.
		Rect EnergyGetVideo = EnergyVideo.GetScreenRect ();if (EnergyGetVideo.Contains (Input.mousePosition) && Input.GetMouseButtonDown (0) && EnergyVideo.isActiveAndEnabled == true) {
			print ("touched");
			if (!UnityEngine.Advertisements.Advertisement.isInitialized) {
				UnityEngine.Advertisements.Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", false);
			}
			print(UnityEngine.Advertisements.Advertisement.IsReady());
			if (UnityEngine.Advertisements.Advertisement.IsReady ("rewardedVideo")) {
			
				UnityEngine.Advertisements.Advertisement.Show ("rewardedVideo", new UnityEngine.Advertisements.ShowOptions {
					resultCallback = result =>
					{
						Debug.Log("UnityAdsss="+result.ToString());
						// Only a result whose text is "Finished" pays out 2 energy. The object
						// then fades to 0.4 alpha over 1 second; skipped or failed results give
						// nothing.
						if(result.ToString()=="Finished")
						{
							PlayerPrefs.SetInt ("Energy", PlayerPrefs.GetInt ("Energy") + 2); 
							
							iTween.FadeTo(gameObject,0.4f, 1);
						}
					
					}
				});

			}


		}

		// Continue on the hard-mission panel hides both panels, allows Next again and runs
		// NextBtnAction 0.5 seconds later, which loads level selection if energy is above 0.
		Rect CheckMissionHardContinue = MissionHardContinue.GetScreenRect ();
		if (CheckMissionHardContinue.Contains (Input.mousePosition) && Input.GetMouseButtonDown (0) && MissionHardContinue.isActiveAndEnabled == true) {
			gunUpgradeObj.SetActive (false);
			ContinueObj.SetActive (false);
			CanClickNext = true;
			Invoke ("NextBtnAction", 0.5f);
		
		}
		// Cancel blocks Next, Hunt and Change Gun until Continue is pressed.
		Rect CheckMissionHardCancel = MissionHardCancel.GetScreenRect ();
		if (CheckMissionHardCancel.Contains (Input.mousePosition) && Input.GetMouseButtonDown (0) && MissionHardCancel.isActiveAndEnabled == true) {
			CanClickNext = false;
			gunUpgradeObj.SetActive (false);
			ContinueObj.SetActive (false);
		}

		// Closes whichever energy panel is open. Unlike Back, it leaves the weapon names as they
		// are.
		Rect CheckEnergyClose = EnergyClose.GetScreenRect ();
		if (CheckEnergyClose.Contains (Input.mousePosition) && Input.GetMouseButtonDown (0) && EnergyClose.isActiveAndEnabled == true) {
			if (energyObj.activeInHierarchy || EnergyObj.activeInHierarchy) {
				Debug.Log ("Energy");
				energyObj.gameObject.SetActive (false);
				EnergyObj.gameObject.SetActive (false);
			} 
		}

		// Escape does nothing while only the out-of-energy panel is open. Otherwise it closes the
		// energy panels first, then the upgrade prompt, and only with neither open goes back to
		// MenuNew.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			if (!EnergyObj.activeInHierarchy || energyObj.activeInHierarchy) {
				WeaponNames.gameObject.SetActive (true);

				if (energyObj.activeInHierarchy || EnergyObj.activeInHierarchy) {
					Debug.Log ("Energy");
					energyObj.gameObject.SetActive (false);
					EnergyObj.gameObject.SetActive (false);
				} else if (UpgradeObj.gameObject.activeInHierarchy) {
					UpgradeObj.gameObject.SetActive (false);
				} else {

					Application.LoadLevel ("MenuNew");
				}
			}

		}

		// The rest of the frame still runs after LoadLevel, so the static route is set before the
		// GunUpgrade scene starts.
		Rect CheckGoUpgrade = GoUpgradeBtn.GetScreenRect ();
		if (CheckGoUpgrade.Contains (Input.mousePosition) && Input.GetMouseButtonDown (0) && GoUpgradeBtn.isActiveAndEnabled == true) {
			Application.LoadLevel ("GunUpgrade");
			ToWhichScenePlayerMoved = "CameToGunUpgradeFromGunSel";
	
		}

		// Closing the task panel hides it and puts the frame, close button and hunt button back to
		// fixed small negative scales.
		Rect TaskCR = TaskDisplayClose.GetScreenRect ();
		if (TaskCR.Contains (Input.mousePosition) && Input.GetMouseButtonDown (0) && TaskDisplayClose.isActiveAndEnabled == true) {
			TaskObj.gameObject.SetActive (false);

			TaskDisplayFrame.transform.localScale = new Vector3 (-0.31f, -0.31f, 0f);
			TaskDisplayClose.transform.localScale = new Vector3 (-0.12f, -0.04f, 0f);
			HuntBtn.transform.localScale = new Vector3 (-0.16f, -0.07f, 0f);
	
		}

		Rect CheckTaskHBtn = HuntBtn.GetScreenRect ();
		if (CheckTaskHBtn.Contains (Input.mousePosition) && Input.GetMouseButtonDown (0) && HuntBtn.isActiveAndEnabled == true) {
		
		}

		// The settings texture is ignored while the gun-upgrade panel is open. It records the
		// return route before loading SettingsScene.
		Rect SettingsTexture = SettingBtnTex.GetScreenRect ();

		if (SettingsTexture.Contains (Input.mousePosition) && Input.GetMouseButtonDown (0) && !gunUpgradeObj.activeInHierarchy) {

			PlayerPrefs.SetString ("FromGunSel", "MovedToSettingsFrmMode1LevelSel");
			Application.LoadLevel ("SettingsScene");
		
		}

		// Shows an interstitial through the static instance on GoogleMobileAdsDemoScript.
		Rect ADButtonTexture = ADBtn.GetScreenRect ();

		if (ADButtonTexture.Contains (Input.mousePosition) && Input.GetMouseButtonDown (0) && !gunUpgradeObj.activeInHierarchy) {
			GoogleMobileAdsDemoScript.mee.ShowInterstitial ();
			Debug.Log ("Adbtn");
		}

		// Button presses from here on are matched by the name of the collider hit by one ray from
		// the main camera on mouse release. Renaming a button object in the scene unhooks it, and
		// each check is a separate if, so one hit can match only one name.
		if (Input.GetMouseButtonUp (0)) {

			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			Debug.DrawRay (ray.origin, ray.direction * 10, Color.red);
			RaycastHit2D hit = Physics2D.Raycast (ray.origin, ray.direction);
			// Next is ignored while the upgrade prompt is open. The 0.5-second delay lets the
			// punch-scale and sound play before NextBtnAction can change scene.
			if (hit && hit.collider.gameObject.name == "NextBtn" && hit.collider.gameObject.activeInHierarchy && !UpgradeObj.gameObject.activeInHierarchy) {


				iTween.PunchScale (hit.collider.gameObject, iTween.Hash ("x", 0.1, "y", 0.1, "time", 0.5));

				// A "SoundOn" value of 0 plays the click; any other value stays silent.
				if (PlayerPrefs.GetInt ("SoundOn") == 0) {
					gameObject.GetComponent<AudioSource> ().PlayOneShot (ButtonActionSound);
				} 
				Invoke ("NextBtnAction", 0.5f);
			}

			// A CancelBtn hit also matches the later CancelBtn check. The same tap therefore plays
			// the sound, hides the panels and blocks Next at once, and runs CancelBtnAction 0.5
			// seconds later.
			if (hit && hit.collider.gameObject.name == "CancelBtn" && hit.collider.gameObject.activeInHierarchy) {
				
				iTween.PunchScale (hit.collider.gameObject, iTween.Hash ("x", 0.1, "y", 0.1, "time", 0.5));

				if (PlayerPrefs.GetInt ("SoundOn") == 0) {
					gameObject.GetComponent<AudioSource> ().PlayOneShot (ButtonActionSound);
				} 
				Invoke ("CancelBtnAction", 0.5f);
			} 

			// UpgradeBtn and NormalUpgradeBtn both reach GunUpgrade after the delay; the static
			// route is set now, before the scene loads.
			if (hit && hit.collider.gameObject.name == "UpgradeBtn" && hit.collider.gameObject.activeInHierarchy) {

				iTween.PunchScale (hit.collider.gameObject, iTween.Hash ("x", 0.1, "y", 0.1, "time", 0.5));

				if (PlayerPrefs.GetInt ("SoundOn") == 0) {
					gameObject.GetComponent<AudioSource> ().PlayOneShot (ButtonActionSound);
				} 
				Invoke ("UpgradeBtnAction", 0.5f);
				ToWhichScenePlayerMoved = "CameToGunUpgradeFromGunSel";
			} 

			if (hit && hit.collider.gameObject.name == "NormalUpgradeBtn" && hit.collider.gameObject.activeInHierarchy) {
				
				iTween.PunchScale (hit.collider.gameObject, iTween.Hash ("x", 0.1, "y", 0.1, "time", 0.5));

				if (PlayerPrefs.GetInt ("SoundOn") == 0) {
					gameObject.GetComponent<AudioSource> ().PlayOneShot (ButtonActionSound);
				} 
				Invoke ("UpgradeBtnAction", 0.5f);
				ToWhichScenePlayerMoved = "CameToGunUpgradeFromGunSel";
			}
			// ShopBtn and ChangeGunBtn both go through ChangeGunAction, which loads GunChange only
			// while CanClickNext is true; only ChangeGunBtn also waits for the upgrade prompt to
			// close.
			if (hit && hit.collider.gameObject.name == "ShopBtn" && hit.collider.gameObject.activeInHierarchy) {
				
				iTween.PunchScale (hit.collider.gameObject, iTween.Hash ("x", 0.1, "y", 0.1, "time", 0.5));

				if (PlayerPrefs.GetInt ("SoundOn") == 0) {
					gameObject.GetComponent<AudioSource> ().PlayOneShot (ButtonActionSound);
				} 
				Invoke ("ChangeGunAction", 0.5f);
				ToWhichScenePlayerMoved = "CameToGunChangeFromGunSel";
			} 

			if (hit && hit.collider.gameObject.name == "ChangeGunBtn" && hit.collider.gameObject.activeInHierarchy && !UpgradeObj.gameObject.activeInHierarchy) {
			
				iTween.PunchScale (hit.collider.gameObject, iTween.Hash ("x", 0.1, "y", 0.1, "time", 0.5));

				if (PlayerPrefs.GetInt ("SoundOn") == 0) {
					gameObject.GetComponent<AudioSource> ().PlayOneShot (ButtonActionSound);
				} 
				Invoke ("ChangeGunAction", 0.5f);
				ToWhichScenePlayerMoved = "CameToGunChangeFromGunSel";
			}
			// Energy purchase from a collider button; it uses the same 50000-cash rule as the
			// texture button, after 0.5 seconds.
			if (hit && hit.collider.gameObject.name == "GetMoreEnergy" && hit.collider.gameObject.activeInHierarchy) {
				Debug.Log ("Clicked The Region");

				iTween.PunchScale (hit.collider.gameObject, iTween.Hash ("x", 0.1, "y", 0.1, "time", 0.5));
				Invoke ("GetMoreEnergyAction", 0.5f);
			}
			// This loads SettingsScene in the same frame, so the punch-scale starts but is not
			// seen.
			if (hit && hit.collider.gameObject.name == "SettingsBtn" && hit.collider.gameObject.activeInHierarchy && !gunUpgradeObj.activeInHierarchy) {
				PlayerPrefs.SetString ("FromGunSel", "MovedToSettingsFrmMode1LevelSel");
				iTween.PunchScale (hit.collider.gameObject, iTween.Hash ("x", 0.1, "y", 0.1, "time", 0.5));
				Application.LoadLevel ("SettingsScene");

			}
				
			// Back uses the same open-panel rule as Escape, and also waits for the upgrade prompt
			// to close before running BackBtnAction.
			if (hit && hit.collider.gameObject.name == "BackBtn" && hit.collider.gameObject.activeInHierarchy) {
				if (!EnergyObj.activeInHierarchy || energyObj.activeInHierarchy) {

					if (!UpgradeObj.gameObject.activeInHierarchy) {
						Debug.Log ("Clicked The Region");
						iTween.PunchScale (hit.collider.gameObject, iTween.Hash ("x", 0.1, "y", 0.1, "time", 0.5));
						Invoke ("BackBtnAction", 0.5f);
					}
				}

			}
			if (hit && hit.collider.gameObject.name == "CancelBtn" && hit.collider.gameObject.activeInHierarchy) {
				Debug.Log ("Clicked The Region");
				CanClickNext = false;
				iTween.PunchScale (hit.collider.gameObject, iTween.Hash ("x", 0.1, "y", 0.1, "time", 0.5));
				gunUpgradeObj.SetActive (false);
				ContinueObj.SetActive (false);

			}
			// The collider version of hard-mission Continue. It re-allows Next and tries
			// NextBtnAction after 0.5 seconds.
			if (hit && hit.collider.gameObject.name == "ContinueBtn" && hit.collider.gameObject.activeInHierarchy) {
				gunUpgradeObj.SetActive (false);
				ContinueObj.SetActive (false);
				iTween.PunchScale (hit.collider.gameObject, iTween.Hash ("x", 0.1, "y", 0.1, "time", 0.5));

				if (PlayerPrefs.GetInt ("SoundOn") == 0) {
					gameObject.GetComponent<AudioSource> ().PlayOneShot (ButtonActionSound);
				} 
				CanClickNext = true;
				Invoke ("NextBtnAction", 0.5f);
			}
			// Starts the store purchase of the second entry in InAppPurchaseManager.allSkus, so
			// that array needs at least two items.
			if (hit && hit.collider.gameObject.name == "UnlockAllWeapons" && hit.collider.gameObject.activeInHierarchy) {
				GoogleIAB.purchaseProduct (InAppPurchaseManager.allSkus [1]);
				Debug.Log ("UnlocAllWeapons");
			}

			// Leaves for EnergyStore after the delay and records the route in "FromGunSel".
			if (hit && hit.collider.gameObject.name == "PurchaseBtn" && hit.collider.gameObject.activeInHierarchy) {
				Debug.Log ("Clicked The Region");
				iTween.PunchScale (hit.collider.gameObject, iTween.Hash ("x", 0.1, "y", 0.1, "time", 0.5));

				if (PlayerPrefs.GetInt ("SoundOn") == 0) {
					gameObject.GetComponent<AudioSource> ().PlayOneShot (ButtonActionSound);
				} 
				Invoke ("PurchaseBtnAction", 0.5f);
			}


			if (hit && hit.collider.gameObject.name == "FreeGiftClaim" && hit.collider.gameObject.activeInHierarchy) {

				Debug.Log ("FreeGift");
				iTween.PunchScale (hit.collider.gameObject, iTween.Hash ("x", 0.1, "y", 0.1, "time", 0.5));

				if (PlayerPrefs.GetInt ("SoundOn") == 0) {
					gameObject.GetComponent<AudioSource> ().PlayOneShot (ButtonActionSound);
				} 
				FreeGiftClaimedImg.gameObject.SetActive (true);
				// The claimed badge springs up first. The reward follows 0.8 seconds later, once
				// the animation has mostly played; a repeated tap restarts the wait, so it pays once.
				iTween.ScaleTo (FreeGiftClaimedImg.gameObject, iTween.Hash ("x", 2.1f, "y", 2.1f, "time", 0.5f, "easeType", iTween.EaseType.spring));
				CancelInvoke ("FreeGiftBtnAction");
				Invoke ("FreeGiftBtnAction", 0.8f);
	
			}



		}

	}

	/// <summary>
	/// Claims the free gift. Setting the flag to 0 makes the next Update hide the gift panel, bring
	/// the buttons back and stop the fireworks. The gift script's timer is set back to 600 and its
	/// TempBool to true, and 100 cash is added.
	/// </summary>
	void FreeGiftBtnAction ()
	{
		PlayerPrefs.SetInt ("CallFreeGift", 0);
		FreeGiftScriptObj.TempBool = true;
		FreeGiftScriptObj.TimeToCallTheFreeGift = 600; 
		PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") + 100); 
	}

	/// <summary>
	/// Records the route in "FromGunSel" before loading the EnergyStore scene.
	/// </summary>
	void PurchaseBtnAction ()
	{
		PlayerPrefs.SetString ("FromGunSel", "MovedToEnergyStoreFrmGunSel");
		Application.LoadLevel ("EnergyStore");
	}

	/// <summary>
	/// Hides only the gun-upgrade panel. The CanClickNext change for the same tap happens directly
	/// in Update.
	/// </summary>
	void CancelBtnAction ()
	{
		Debug.Log ("The Cancel Btn is Clicked");
		gunUpgradeObj.SetActive (false);
	
	}

	void UpgradeBtnAction ()
	{
	
		Application.LoadLevel ("GunUpgrade");
	}

	/// <summary>
	/// Blocked while a hard-mission Cancel is in force; otherwise it loads GunChange.
	/// </summary>
	void ChangeGunAction ()
	{
		if (CanClickNext) {
			Application.LoadLevel ("GunChange");
		}
	}


	/// <summary>
	/// Starts the hunt for each mode whose "CurrentlyPlaying…" flag is 1. Each match sets
	/// LoadingNew1.LevelToLoad, loads "Loading 1" and takes one energy, so with several flags set
	/// the last match decides the level name. The Energy &gt; 0 re-check stops the chain once
	/// energy runs out.
	/// </summary>
	void HuntBtnAction ()
	{
		if (PlayerPrefs.GetInt ("Energy") > 0) {
			// Free mode and a hard-mission Cancel both skip the level start; energy is still
			// checked below.
			if (CanClickNext == true && !FreeMode) {

				if (PlayerPrefs.GetInt ("CurrentlyPlayingMode1") == 1 && PlayerPrefs.GetInt ("Energy") > 0) {
					LoadingNew1.LevelToLoad = "Mode1";
					Application.LoadLevel ("Loading 1");
					PlayerPrefs.SetInt ("Energy", PlayerPrefs.GetInt ("Energy") - 1); 
				}
				if (PlayerPrefs.GetInt ("CurrentlyPlayingMode2") == 1 && PlayerPrefs.GetInt ("Energy") > 0) {
					LoadingNew1.LevelToLoad = "Mode2WildLife";
					Application.LoadLevel ("Loading 1");
					PlayerPrefs.SetInt ("Energy", PlayerPrefs.GetInt ("Energy") - 1); 
				}
				if (PlayerPrefs.GetInt ("CurrentlyPlayingAngryWolfs") == 1 && PlayerPrefs.GetInt ("Energy") > 0) {
					LoadingNew1.LevelToLoad = "AngryWolves";
					Application.LoadLevel ("Loading 1");
					PlayerPrefs.SetInt ("Energy", PlayerPrefs.GetInt ("Energy") - 1); 
				}
				if (PlayerPrefs.GetInt ("CurrentlyPlayingWaterZone") == 1 && PlayerPrefs.GetInt ("Energy") > 0) {
					LoadingNew1.LevelToLoad = "WaterZone";
					Application.LoadLevel ("Loading 1");
					PlayerPrefs.SetInt ("Energy", PlayerPrefs.GetInt ("Energy") - 1); 
				}
				if (PlayerPrefs.GetInt ("CurrentlyPlayingJeepMode") == 1 && PlayerPrefs.GetInt ("Energy") > 0) {
					LoadingNew1.LevelToLoad = "SafariMode";
					Application.LoadLevel ("Loading 1");
					PlayerPrefs.SetInt ("Energy", PlayerPrefs.GetInt ("Energy") - 1); 
				}
				if (PlayerPrefs.GetInt ("CurrentlyPlayingFrozenZone") == 1 && PlayerPrefs.GetInt ("Energy") > 0) {
					LoadingNew1.LevelToLoad = "FrozenMode";
					Application.LoadLevel ("Loading 1");
					PlayerPrefs.SetInt ("Energy", PlayerPrefs.GetInt ("Energy") - 1); 
				}
				if (PlayerPrefs.GetInt ("CurrentlyPlayingLifeSaver") == 1 && PlayerPrefs.GetInt ("Energy") > 0) {
					LoadingNew1.LevelToLoad = "LifeSaver";
					Application.LoadLevel ("Loading 1");
					PlayerPrefs.SetInt ("Energy", PlayerPrefs.GetInt ("Energy") - 1); 
				}
				if (PlayerPrefs.GetInt ("CurrentlyPlayingKillorGetKilled") == 1 && PlayerPrefs.GetInt ("Energy") > 0) {
					LoadingNew1.LevelToLoad = "KillorGetKilled";
					Application.LoadLevel ("Loading 1");
					PlayerPrefs.SetInt ("Energy", PlayerPrefs.GetInt ("Energy") - 1); 
				}
				if (PlayerPrefs.GetInt ("CurrentlyPlayingFrozenMode2") == 1 && PlayerPrefs.GetInt ("Energy") > 0) {
					LoadingNew1.LevelToLoad = "FrozenMode 2";
					Application.LoadLevel ("Loading 1");
					PlayerPrefs.SetInt ("Energy", PlayerPrefs.GetInt ("Energy") - 1); 
				}
				if (PlayerPrefs.GetInt ("CurrentlyPlayingFrozenMode2") == 1 && PlayerPrefs.GetInt ("Energy") > 0) {
					LoadingNew1.LevelToLoad = "FrozenMode 2";
					Application.LoadLevel ("Loading 1");
					PlayerPrefs.SetInt ("Energy", PlayerPrefs.GetInt ("Energy") - 1); 
				}
				if (PlayerPrefs.GetInt ("CurrentlyPlayingHelicopterMode") == 1 && PlayerPrefs.GetInt ("Energy") > 0) {
					LoadingNew1.LevelToLoad = "HelicopterMode";
					Application.LoadLevel ("Loading 1");
					PlayerPrefs.SetInt ("Energy", PlayerPrefs.GetInt ("Energy") - 1); 
				}
			}
			// With Next blocked, Hunt opens the hard-mission panel instead, hiding the gun-upgrade
			// and task panels.
			if (CanClickNext == false) {

				Debug.Log ("CallTheToughPage");
				gunUpgradeObj.SetActive (false);
				ContinueObj.SetActive (true);
				TaskObj.gameObject.SetActive (false);

		
			}
		}
		// This is read after any spending above, so energy of 0 or less opens the out-of-energy
		// panel and hides the other panels.
		if (PlayerPrefs.GetInt ("Energy") < 1) {
			EnergyObj.gameObject.SetActive (true);
			WeaponNames.gameObject.SetActive (false);
			gunUpgradeObj.SetActive (false);
			TaskObj.gameObject.SetActive (false);
		}

	}

	/// <summary>
	/// Takes one energy with no lower bound, so 0 becomes -1.
	/// </summary>
	void MakeEnergyMinus ()
	{
	
		PlayerPrefs.SetInt ("Energy", PlayerPrefs.GetInt ("Energy") - 1);
	
	}

	/// <summary>
	/// With energy above 0, this loads level selection unless a hard-mission Cancel has blocked
	/// Next; then the Continue panel shows instead. With 0 or less, it opens the energy panel.
	/// </summary>
	void NextBtnAction ()
	{
		// The three checks are independent. With energy 0 and Next blocked, both the out-of-energy
		// panel and the hard-mission panel end up active.
		if (PlayerPrefs.GetInt ("Energy") < 1) {
			EnergyObj.gameObject.SetActive (true);
			WeaponNames.gameObject.SetActive (false);
			gunUpgradeObj.SetActive (false);
			TaskObj.gameObject.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Energy") > 0 && CanClickNext) {
			Application.LoadLevel ("NewLevelselection");
		}

		if (CanClickNext == false) {

			Debug.Log ("CallTheToughPage");
			gunUpgradeObj.SetActive (false);
			ContinueObj.SetActive (true);
			TaskObj.gameObject.SetActive (false);

		
		}






	}



	/// <summary>
	/// Fills the task panel from "TextDisplayCount". Each count from 1 to 92 has its own text and
	/// returns at once, with a reward of "200" cash and "2" badges. Other counts set only the badge
	/// text and leave the task and cash text unchanged.
	/// </summary>
	void DisplayText ()
	{
		Debug.Log ("Count" + PlayerPrefs.GetInt ("TextDisplayCount"));
		// Set before the lookup, so it holds even when the count matches no case.
		BadgesToEarnText.text = "2";
		BadgesToEarnText.fontSize = Screen.width / 38;
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 1) {
			TaskText.text = "Kill 1 Gazzle.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}

		if (PlayerPrefs.GetInt ("TextDisplayCount") == 2) {
			TaskText.text = "Kill 1 Hyena.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 3) {
			TaskText.text = "Kill 1 Zebra.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}

		if (PlayerPrefs.GetInt ("TextDisplayCount") == 4) {
			TaskText.text = "Kill 2 Hyneas.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 5) {
			TaskText.text = "Kill 2 Gazzles.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 6) {
			TaskText.text = "Kill 2 Rhinos.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}

		if (PlayerPrefs.GetInt ("TextDisplayCount") == 7) {
			TaskText.text = "Kill 2 Lioness.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}

		if (PlayerPrefs.GetInt ("TextDisplayCount") == 8) {
			TaskText.text = "Kill 2 Buffalos.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}

		if (PlayerPrefs.GetInt ("TextDisplayCount") == 9) {
			// From count 9 some tasks also name a shot type; only the text changes, the reward
			// stays "200".
			TaskText.text = "Kill 1 Gazzle with lung shot.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 10) {
			TaskText.text = "Kill 2 Hyneas with Lung shot.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 11) {
			TaskText.text = "Kill 2 Zebras with lung shot.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 12) {
			TaskText.text = "Kill 2 Rhinos.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 13) {
			TaskText.text = "Kill 2 Crocodiles.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 14) {
			TaskText.text = "Kill 2 Hippos.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 15) {
			TaskText.text = "Kill 2 Elephants.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 16) {
			TaskText.text = "Kill 1 Crocodile with lung shot.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 17) {
			TaskText.text = "Kill 2 Hippos with Lung shot.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 18) {
			TaskText.text = "Kill 2 Elephants with Lung shot.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 19) {
			TaskText.text = "Kill 2 Crocodiles.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 20) {
			TaskText.text = "Kill 2 Elephants.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}

		if (PlayerPrefs.GetInt ("TextDisplayCount") == 21) {
			TaskText.text = "Kill 2 Crocodiles.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 22) {
			TaskText.text = "Kill 2 Hippos.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 23) {
			TaskText.text = "Kill 2 Lions.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 24) {
			TaskText.text = "Kill 2 Tigers.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		} 
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 25) {
			TaskText.text = "Kill 2 Buffalos.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 26) {
			TaskText.text = "Kill 2 Buffalos.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 27) {
			TaskText.text = "Kill 3 Buffalo.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 28) {
			TaskText.text = "Kill 3 Lions.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 29) {
			TaskText.text = "Kill 3 Lioness.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 30) {
			TaskText.text = "Kill 3 Cheetahs.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 31) {
			TaskText.text = "Kill 3 Lioness.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 32) {
			TaskText.text = "Kill 3 Bears.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 33) {
			TaskText.text = "Kill 2 Tigers.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 34) {
			TaskText.text = "Kill 2 Cheetahs.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 35) {
			TaskText.text = "Kill 2 Lioness.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 36) {
			// The first head-shot task appears at count 37.
			TaskText.text = "Kill 2 PolarBears with Lung shot.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 37) {
			TaskText.text = "Kill 2 PolarBears with Head shot.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 38) {
			TaskText.text = "Kill 2 Tigers with Lung shot.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 39) {
			TaskText.text = "Kill 3 Cheetahs.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 40) {
			TaskText.text = "Kill 2 Lioness with Lung shot.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 41) {
			TaskText.text = "Kill 2 PolarBears with Head Shot.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 42) {
			TaskText.text = "Kill 2 Cheetahs.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}

		if (PlayerPrefs.GetInt ("TextDisplayCount") == 43) {
			TaskText.text = "Kill 2 Lions.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 44) {
			TaskText.text = "Kill 2 Cheetahs.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 45) {
			TaskText.text = "Kill 2 Tigers.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 46) {
			TaskText.text = "Kill 2 Lioness.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 47) {
			TaskText.text = "Kill 3 Lions.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 48) {
			TaskText.text = "Kill 3 Cheetahs.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 49) {
			TaskText.text = "Kill 4 Tigers.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 50) {
			TaskText.text = "Kill 4 Lioness.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 51) {
			TaskText.text = "Kill 2 Cheetahs with Head Shot.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 52) {
			TaskText.text = "Kill 2 Lioness with Head Shot.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 53) {
			TaskText.text = "Kill 2 Lions..";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 54) {
			TaskText.text = "Kill 2 Cheetahs..";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 55) {
			TaskText.text = "Kill 2 Lioness.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 56) {
			TaskText.text = "Kill 2 Tigers.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 57) {
			TaskText.text = "Kill 3 Lioness.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 58) {
			TaskText.text = "Kill 2 Lions with Head shot.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 59) {
			TaskText.text = "Kill 2 Cheetahs with Lung shot.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 60) {
			TaskText.text = "Kill 2 Tigers with Head shot.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 61) {
			TaskText.text = "Kill 2 Lioness with Lung Shot.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 62) {
			TaskText.text = "Kill 3 Cheetahs.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 63) {
			TaskText.text = "Kill 2 Tigers.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 64) {
			TaskText.text = "Kill 2 Buffalos.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 65) {
			TaskText.text = "Kill 2 Lions..";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 66) {
			TaskText.text = "Kill 3 Cheetahs..";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 67) {
			TaskText.text = "Kill 3 Buffalos.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 68) {
			TaskText.text = "Kill 3 Lions.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 69) {
			TaskText.text = "Kill 3 Lioness.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 70) {
			TaskText.text = "Kill 3 Cheetahs.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 71) {
			TaskText.text = "Kill 3 Lioness.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 72) {
			TaskText.text = "Kill 3 Bears.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 73) {
			// Counts 73 to 82 are wolf tasks, followed by polar bear and big cat tasks up to 92.
			TaskText.text = "Kill 2 Wolfs.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 74) {
			TaskText.text = "Kill 3 wolfs.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 75) {
			TaskText.text = "Kill 2 wolfs with lung shot.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 76) {
			TaskText.text = "Kill 2 wolfs with head shot.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 77) {
			TaskText.text = "Kill 4 wolfs.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 78) {
			TaskText.text = "Kill 2 wolfs with head shot.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 79) {
			TaskText.text = "Kill 3 wolfs.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 80) {
			TaskText.text = "Kill 2 wolfs with head shot.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 81) {
			TaskText.text = "Kill 2 wolfs with Lung shot.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 82) {
			TaskText.text = "Kill 2 wolfs with head shot.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 83) {
			TaskText.text = "Kill 2 Polarbears with Head Shot.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 84) {
			TaskText.text = "Kill 2 Polarbears with Lung Shot.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 85) {
			TaskText.text = "Kill 2 Cheetahs.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 86) {
			TaskText.text = "Kill 2 Tigers.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 87) {
			TaskText.text = "Kill 2 Lioness.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 88) {
			TaskText.text = "Kill 2 Polarbears with Head Shot.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 89) {
			TaskText.text = "Kill 2 Cheetahs.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 90) {
			TaskText.text = "Kill 2 Tigers with Lung shot.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 91) {
			TaskText.text = "Kill 2 Lioness with Lung shot.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
		
		// Count 92 is the last case; a count of 93 or more falls past every check.
		if (PlayerPrefs.GetInt ("TextDisplayCount") == 92) {
			TaskText.text = "Kill 2 Cheetahs.";
			TaskText.fontSize = Screen.width / 38;
			CashToEarnText.text = "200";
			CashToEarnText.fontSize = Screen.width / 38;
			return;
		}
	}
	/// <summary>
	/// Sets the texture's pixel inset at offset (0, 0) with a size scaled from the 1280x800
	/// reference; position comes from the transform. Width and height scale separately, so on
	/// 1920x1080 a 54x45 button becomes 81 by 60.75 and its shape stretches with the screen.
	/// </summary>
	private void GuiTextureSizer (GUITexture guitextureName, float textureWidth, float textureHeight)
	{
		guitextureName.pixelInset = new Rect (0, 0, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
	}
}
