/*
 * Shows the popup that comes before the results screen. It sizes the popup, bottom frame and
 * Continue button for the screen, slides the popup and button into place with iTween, and fills
 * two text labels that appear just before the slide ends. A Continue click loads the LevelComplete
 * scene.
 */
using UnityEngine;

public class LevelCompleteBefore : MonoBehaviour {
	
	public GUITexture Popup;
	public GUITexture ContinueBtn;
	private float buildTexPageWidth = 1280;
	private float buildTexPageHeight = 800;
	public GUIText PopupText;
	public GUIText PopUpText1;
	public int RandomNumberForText;

	public GUITexture BottomFrame;
	void Start () {
		
		PopupText.enabled = false;
		PopUpText1.enabled = false;
		
		GuiTextureSizer(Popup, 1216, 688 );
		
		GuiTextureSizer(BottomFrame, 1280, 77 );
		GuiTextureSizer(ContinueBtn, 280, 84 );
		
		// Both moves last 1.25 s on an ease-in curve. The texts are enabled at 1.1 s, and the ad
		// runs 0.45 s after that.
		iTween.MoveTo(Popup.gameObject, iTween.Hash("x", 0, "y",0, "time", 1.25f, "easeType", iTween.EaseType.easeInExpo));
		
		iTween.MoveTo(ContinueBtn.gameObject, iTween.Hash("x", 0.73, "y",0.04, "time", 1.25f, "easeType", iTween.EaseType .easeInExpo));
		
		Invoke("MakePopUpTextTrue",1.1f);
		
		// IntroLevelIsDone stays 0 until LevelComplete's Start stores 1, so the first pass after
		// the intro shows the intro wording and every later pass picks a random message.
		if (PlayerPrefs.GetInt("IntroLevelIsDone") == 0 )
			{
			// Text positions are fractions of the screen, with the body just below the heading at
			// 0.47. Fonts scale with screen width, e.g. 1280 / 52 = 24 and 1280 / 44 = 29.
			PopupText.transform.position = new Vector3(0.4f,0.42f,1);
			PopupText.text = "Keep up! Let us get back to hunting. ";
			PopupText.fontSize = Screen.width/ 52;
			PopUpText1.transform.position = new Vector3(0.4f,0.47f,1);
			PopUpText1.text = "Excellent Job!";
			PopUpText1.fontSize = Screen.width/44;
			
		}
		else
		{
			PlayerPrefs.SetInt("FirstTimeCameToLevelSelection",1);
			// Range(0, 5) yields 0 to 4. Values 0 and 4 show the same lines, as do 1 and 3, so
			// "Bravo!" and "Great Job!" each come up twice as often as "Great Kill!".
			RandomNumberForText = Random.Range(0,5);
			
			if(RandomNumberForText == 0)
			{
				PopupText.transform.position = new Vector3(0.4f,0.42f,1);
				PopupText.text = "It’s time to take down another target.";
				PopupText.fontSize = Screen.width/52;
				PopUpText1.transform.position = new Vector3(0.4f,0.47f,1);
				PopUpText1.text = "Great Job!";
				PopUpText1.fontSize = Screen.width/44;
			}
			if(RandomNumberForText == 1)
			{
				PopupText.transform.position = new Vector3(0.4f,0.42f,1);
				PopupText.text = "Not bad at all. You'll find the next\ntarget ahead, keep a close eye.";
				PopupText.fontSize = Screen.width/52;
				PopUpText1.transform.position = new Vector3(0.4f,0.47f,1);
				PopUpText1.text = "Bravo!";
				PopUpText1.fontSize = Screen.width/44;
			}
			if(RandomNumberForText == 2)
			{
				PopupText.transform.position = new Vector3(0.4f,0.42f,1);
				PopupText.text = "This is what we needed. We got some\nmore killer jobs, if you're up for it.";
				PopupText.fontSize = Screen.width/52;
				PopUpText1.transform.position = new Vector3(0.4f,0.47f,1);
				PopUpText1.text = "Great Kill!";
				PopUpText1.fontSize = Screen.width/44;
			}
			if(RandomNumberForText == 3)
			{
				PopupText.transform.position = new Vector3(0.4f,0.42f,1);
				PopupText.text = "Not bad at all. You'll find the next\ntarget ahead, keep a close eye.";
				PopupText.fontSize = Screen.width/52;
				PopUpText1.transform.position = new Vector3(0.4f,0.47f,1);
				PopUpText1.text = "Bravo!";
				PopUpText1.fontSize = Screen.width/44;
			}
			if(RandomNumberForText == 4)
			{
				PopupText.transform.position = new Vector3(0.4f,0.42f,1);
				PopupText.text = "It’s time to take down another target.";
				PopupText.fontSize = Screen.width/52;
				PopUpText1.transform.position = new Vector3(0.4f,0.47f,1);
				PopUpText1.text = "Great Job!";
				PopUpText1.fontSize = Screen.width/44;
			}
		}
		
	}
	
	void MakePopUpTextTrue()
	{
		PopupText.enabled = true;
		PopUpText1.enabled = true;
		Invoke ("ShowAd",0.45f);
	}
	
	void ShowAd()
	{
		print ("Show ad");
		if (gameConfigs.mee) {
			gameConfigs.mee.runActions (gameConfigs.LEVELCOMPLETE_page, 2);
		}
	}
	
	// Update is called once per frame
	void Update () {

		if(ContinueBtn.GetScreenRect().Contains(Input.mousePosition))
		 {
			// The scene loads on the click frame itself, with no delay or sound, unlike Continue
			// on the results screen.
			if(Input.GetMouseButtonDown(0) && ContinueBtn.isActiveAndEnabled)
			{
				Application.LoadLevel("LevelComplete");
			}
		}
	}
void GuiTextureSizer(GUITexture guitextureName, float textureWidth , float textureHeight)
{
	guitextureName.pixelInset = new Rect(0, 0, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
}
}
