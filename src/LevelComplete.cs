/*
 * Runs the results screen after a level: it pays the level reward into stored progress, reveals
 * the results in timed stages and sends the player on to gun selection. Start updates PlayerPrefs
 * (unlocked levels, total score and several per-run flags), sizes the GUITextures against a
 * 1280x800 layout and submits the new total to the leaderboard. A chain of Invoke calls then steps
 * through three effect objects half a second apart, showing cash, then badges, then the total.
 * Update handles the Continue, Share, reset and back-key inputs; Continue and back both end in
 * NextBtnAction, which opens the loading scene.
 */
using UnityEngine;
using UnityEngine.UI;
using Prime31;

public class LevelComplete : MonoBehaviour {
	public GUITexture NextBtn;
	public GUITexture ResetPlayerprefs;
	public GUITexture Popup;
	public GUITexture BG;
	public int ScoreAfterCompletingMission;
	public GUIText TotalScore;
	public GUIText PopupText;
	public GUIText CashText;
	public GUIText BadgesText;
	public GameObject StripesObj;
	public GameObject Texts;
	public GameObject CashObj;
	public GameObject BadgeObj;
	public GameObject TotalScoreTextObj;
	public int RandomNumberForText;

	public GameObject Effect1;
	public GameObject Effect2;
	public GameObject Effect3;
	public GameObject ContinueBtn;
	public int Levelbadges;
	public GUIText TotalBadges;

	public GUITexture LevelCashTex;
	public GUITexture LevelBadeTex;
	public GUITexture TotalCashTex;
	public GUITexture TotalBadgesTex;
	public GameObject MaleCharacter;
	public GameObject FemaleCharacter;
	
	public GUITexture MissionSuccess;
	public GUITexture MissionBg;
	public GameObject Animal;

	public AudioClip Effect1Sound;
	public AudioClip Effect2Sound;

	public AudioSource maincamaudiosource;

	public AudioClip ButtonActionSound;
	
	public GUITexture SelMaleChar;
	public GUITexture SelFemaleChar;
	public GUITexture Footer;
	public GUITexture ContinueBtnTex;
	public GUITexture ShareBtn;
	public GameObject MaleChar;
	public GameObject FeamleChar;
	public int randomnumber;

	public GUITexture Move1;
	public GUITexture Move2;
	public GUITexture Move3;
	public GameObject PopupObj;
	public GameObject INObj;
	public GUITexture HelpImg;
	public GUITexture BlackBg;
	public GUITexture PopText;
	public GUIText NewPopupText;

	public GUITexture InObjTex;
	public GameObject Hyena;
	public GameObject Lion;
	public GameObject Lioness;
	public GameObject Tiger;
	public GameObject Cheetah;
	public GameObject Buffalow;
	public GameObject Crocodile;
	public GameObject Hippo;
	public GameObject Elephant;
	private float buildTexPageWidth = 1280;
	private float buildTexPageHeight = 800;
	/// <summary>
	/// Runs this page's ad actions only when the shared config instance exists; Start calls it 0.45
	/// seconds in.
	/// </summary>
	void ShowAd()
	{
		print ("Show ad");
		if (gameConfigs.mee) {
			gameConfigs.mee.runActions (gameConfigs.LEVELCOMPLETE_page, 2);
		}
	}

	void Start () {

		Time.timeScale = 1;
		Invoke("ShowAd",0.45f);
		PlayerPrefs.SetInt("IntroLevelIsDone", 1);
		
		// Finishing the highest unlocked level pays 2000 and unlocks one more; replaying an
		// earlier level pays 1000. For example, level 3 selected with 3 unlocked leaves 4 unlocked
		// and adds 2000.
		if(PlayerPrefs.GetInt("NewLevelSelNo") == PlayerPrefs.GetInt("UnlockedLevels"))
		{
			PlayerPrefs.SetInt("UnlockedLevels", PlayerPrefs.GetInt("UnlockedLevels") + 1);
			PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 2000);
			CashText.text = "2000";
		}
		else
		{
			CashText.text = "1000";
			PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 1000);
		}

		

		GuiTextureSizer(InObjTex, 684, 436 );
		GuiTextureSizer(Move1, 512, 31 );
		GuiTextureSizer(Move2, 512, 31 );
		GuiTextureSizer(Move3, 512, 164 );
		GuiTextureSizer(BlackBg, 1280, 800 );
		GuiTextureSizer(HelpImg, 1268, 380 );

		GuiTextureSizer(PopText, 116, 152 );

		PopupObj.gameObject.SetActive (false);

		NewPopupText.text = "Share your hunt story with all your\nfriends with your own customized pic.";
		NewPopupText.fontSize = Screen.width / 45;

		PlayerPrefs.SetInt("CanShowTheHuntFactor", 1);
		
		PlayerPrefs.SetInt("ForTheFinalLungShot",0);
		Debug.Log(PlayerPrefs.GetInt("NoOfLevelsFinishedInWaterZone"));
		// The integer overload excludes the upper bound, so ImageNumber is stored as 0 to 3.
		randomnumber = Random.Range(0,4);
		PlayerPrefs.SetInt("ImageNumber", randomnumber);

		Debug.Log( "Numaber"+ PlayerPrefs.GetInt("ImageNumber"));



		Debug.Log(PlayerPrefs.GetInt("CanAddTheScore"));
		
		PlayerPrefs.SetInt("BonusLevel",0);
		

		GuiTextureSizer(MissionBg, 717, 594 );
		GuiTextureSizer(LevelCashTex, 85, 70 );
		GuiTextureSizer(LevelBadeTex, 44, 45 );
		GuiTextureSizer(TotalCashTex, 143, 144 );
		GuiTextureSizer(TotalBadgesTex, 143, 143 );
		GuiTextureSizer(SelMaleChar, 965, 455 );
		GuiTextureSizer(SelFemaleChar, 965, 450 );
		GuiTextureSizer(Footer, 1280, 100 );
		GuiTextureSizer(ContinueBtnTex, 274, 86 );
		GuiTextureSizer(ShareBtn, 274, 86 );
		
		GuiTextureSizer(BG, 1280, 800 );
		CashText.enabled = true;
		BadgesText.enabled = false;
		CashObj.gameObject.SetActive(false);
		BadgeObj.gameObject.SetActive(false);
		TotalScoreTextObj.gameObject.SetActive(false);
		
		
		// Read after the reward above has been added, so this label and the leaderboard submission
		// at the end of Start both use the new total.
		TotalScore.text = PlayerPrefs.GetInt("TotalScore").ToString();
		
		TotalScore.fontSize = Screen.width / 40;

		CashText.fontSize = Screen.width / 40;

		ContinueBtnTex.enabled = false;
		ShareBtn.enabled = false;
		

		Effect1.gameObject.SetActive(true);
		Effect2.gameObject.SetActive(false);
		Effect3.gameObject.SetActive(false);
		
		// Starts the reveal chain: Effect2 at 0.5 s, Effect3 at 1.0 s and the total score at 1.5
		// s. Each step switches off the other effect objects so only one shows at a time.
		Invoke("MakeEffect2Active", 0.5f);
		
		PlayerPrefs.SetInt("CanlevelFail",0);
		
		Animal.gameObject.SetActive(false);
		
		PlayGameServices.submitScore(GSConfig.LeaderBoardID, PlayerPrefs.GetInt("TotalScore"), string.Empty);
	}
	void MakeEffect2Active()
	{
		Effect1.gameObject.SetActive(false);
		Effect2.gameObject.SetActive(true);
		Effect3.gameObject.SetActive(false);

		Move2.gameObject.GetComponent<Animator> ().enabled = true;
		
		CashText.enabled = true;
		BadgesText.enabled = false;
		CashObj.gameObject.SetActive(true);
		BadgeObj.gameObject.SetActive(false);
		
		Invoke("MakeEffect3Active", 0.5f);


		// Continue and Share become clickable here, half a second in; Update checks
		// isActiveAndEnabled for both, so clicks before this do nothing.
		ContinueBtnTex.enabled = true;
		ShareBtn.enabled = true;
		Invoke ("CheckAch",1);
	}
	
	void MakeEffect3Active()
	{
		Effect1.gameObject.SetActive(false);
		Effect2.gameObject.SetActive(false);
		Effect3.gameObject.SetActive(true);
		
		Move3.gameObject.GetComponent<Animator>().enabled = true;

		CashText.enabled = true;
		BadgesText.enabled = true;
		CashObj.gameObject.SetActive(true);
		BadgeObj.gameObject.SetActive(true);
		
		Invoke("MakeEffect4Active", 0.5f);
	}
	void MakeEffect4Active()
	{
		TotalScoreTextObj.gameObject.SetActive(true);
		Effect1.gameObject.SetActive(false);
		Effect2.gameObject.SetActive(false);
		Effect3.gameObject.SetActive(false);

		// The popup shows only for characters 1 or 2 and only while TempPlayerPrefs is 1; setting
		// it to 2 stops it from showing on later visits.
		if (PlayerPrefs.GetInt ("SelectedCharacter") == 1 || PlayerPrefs.GetInt ("SelectedCharacter") == 2) {
			if(PlayerPrefs.GetInt("TempPlayerPrefs") == 1)
			{
				PopupObj.gameObject.SetActive(true);
				PlayerPrefs.SetInt("TempPlayerPrefs",2);
			}
		}

	}
	void CheckAch(){
		GSConfig.checkAchievments ();
	}
	void MakeTextsTrue()
	{
		Texts.gameObject.SetActive(true);
	}
	
	void Update () {
	if (Input.GetKeyDown (KeyCode.Escape) ){
			Invoke("NextBtnAction",0.5f);
		}
		if (Input.GetMouseButtonUp (0)) 
		{
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			Debug.DrawRay(ray.origin, ray.direction * 10, Color.red);
			// Casts a 2D ray along the camera ray. Only a collider whose object is named NextBtn
			// reacts, with a punch-scale animation and the delayed move to the next scene.
			RaycastHit2D hit = Physics2D.Raycast(ray.origin, ray.direction);
			if(hit)
			{
				if(hit.collider.gameObject.name == "NextBtn" && hit.collider.gameObject.activeInHierarchy == true)
				{
					iTween.PunchScale(hit.collider.gameObject,iTween.Hash("x",0.1,"y",0.1,"time",0.5));
				// The click sound plays only when SoundOn is stored as 0.
				if(PlayerPrefs.GetInt("SoundOn") == 0)
				{
					gameObject.GetComponent<AudioSource>().PlayOneShot(ButtonActionSound);
				}
				
				Invoke("NextBtnAction",0.5f);
				}
			}
		}
		
		// Share and reset are checked against the mouse position. Share, like Continue, answers
		// only once the second stage has enabled it.
		if(ShareBtn.GetScreenRect().Contains(Input.mousePosition))
		{
			if(Input.GetMouseButtonDown(0) && ShareBtn.isActiveAndEnabled)
			{
				Debug.Log("The ResetPlayerprefs Button Is clicked");
				FBMainMenu.Instance.ShareLevelCompleteNormal ();
			}
		}
		
		if(ResetPlayerprefs.GetScreenRect().Contains(Input.mousePosition))
		{
			if(Input.GetMouseButtonDown(0))
			{
				Debug.Log("The ResetPlayerprefs Button Is clicked");
				PlayerPrefs.SetInt("NoOfLevelsFinishedInMode1",0);
			}
		}
		
		if(ContinueBtnTex.GetScreenRect().Contains(Input.mousePosition))
		{
			if(Input.GetMouseButtonDown(0) && ContinueBtnTex.isActiveAndEnabled)
			{
				if(PlayerPrefs.GetInt("SoundOn") == 0)
				{
					gameObject.GetComponent<AudioSource>().PlayOneShot(ButtonActionSound);
				}
				
				Invoke("NextBtnAction",0.5f);
				
			}
		}
	}
	
	/// <summary>
	/// Puts the destination scene name in a static field before the loading scene opens, and resets
	/// the time scale to 1.
	/// </summary>
	void NextBtnAction()
	{
		LoadingNew1.LevelToLoad = "GunSelection";
		Application.LoadLevel("Loading 1");
		Time.timeScale = 1;
	}
	
	void GuiTextureSizer(GUITexture guitextureName, float textureWidth , float textureHeight)
	{
		guitextureName.pixelInset = new Rect(0, 0, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
	}
}
