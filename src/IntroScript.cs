/*
 * Runs the intro tutorial as a chain of stages driven by taps on GUITexture buttons: an opening
 * message with a Next button, a swipe hint, then zoom, slider and shoot hints in turn. Start
 * scales every texture to the screen and hides everything except the first stage. Update advances
 * by disabling the current stage's textures and enabling the next ones, so each button's enabled
 * state marks the current stage. Zoom and shoot taps go to the assigned GunHanddle, and the
 * results scene loads a few seconds after a shared status flag reports the target's death.
 */
using UnityEngine;
using UnityEngine.UI;

public class IntroScript : MonoBehaviour {
	public GunHanddle gunHanddle;
	public GUITexture NextBtn;
	public GUITexture ZoomBtn;
	public GUITexture SliderBtn;
	public GUITexture SliderBg;
	public GUITexture ShootBtn;
	public GUITexture KillDeerTex;
	public GUITexture ZoomHelp;
	public GUITexture SliderHelp;
	public GUITexture ShootHelp;
	public GUITexture TouchHelp;
	
	public GameObject Gun;
	public GameObject Hands;
	public Gun GunInst;
	/// <summary>
	/// Reference layout size that the widths and heights passed to GuiTextureSizer are given in;
	/// they are scaled against the real screen.
	/// </summary>
	private float buildTexPageWidth = 1280;
	private float buildTexPageHeight = 800;
	public bool IsClickedNextbtn;
	public GUIText KillDeerText;
	public GUIText TouchHelpText;
	public GUIText ShootHelpText;
	public GUIText SliderHelpText;
	public GUIText ZoomHelpText;
	public GUITexture SwipeTex;
	public GUITexture ZoomTex;
	public GUITexture SlideTex;
	public GUITexture ShootTex;

	void Start () {
		GuiTextureSizer(SwipeTex, 116, 152 );
		GuiTextureSizer(ZoomTex, 116, 152 );
		GuiTextureSizer(SlideTex, 120, 116 );
		GuiTextureSizer(ShootTex, 116, 152 );

		GuiTextureSizer(ZoomBtn, 200, 200 );
		GuiTextureSizer(ShootBtn, 200, 200 );
		GuiTextureSizer(NextBtn, 280, 84 );
		GuiTextureSizer(KillDeerTex, 927, 196 );
		GuiTextureSizer(ZoomHelp, 700, 196 );
		GuiTextureSizer(SliderHelp, 927, 196 );
		GuiTextureSizer(ShootHelp, 700, 196 );
		GuiTextureSizer(TouchHelp, 927, 196 );
		IsClickedNextbtn = false;
		// Looked up by tag, so the scene needs an object tagged "Gun" carrying a Gun component, or
		// this line throws.
		GunInst = GameObject.FindWithTag("Gun").GetComponent<Gun>();
		
		Gun.gameObject.SetActive(false);
		Hands.gameObject.GetComponent<SkinnedMeshRenderer>().enabled = false;
		NextBtn.enabled = true;
		KillDeerTex.enabled = true;
		// Integer division scales the font with screen width, e.g. 1280 / 40 = 32 and 1920 / 40 =
		// 48.
		KillDeerText.fontSize = Screen.width / 40;
		KillDeerText.text = "Let’s start and focus on your first target.\nKill 1 Buffalo.";
		ZoomBtn.enabled = false;
		SliderBtn.enabled = false;
		SliderBg.enabled = false;
		ShootBtn.enabled = false;
		TouchHelpText.enabled = false;
		ShootHelpText.enabled = false;
		SliderHelpText.enabled = false;
		ZoomHelpText.enabled = false;
		SwipeTex.enabled = false;
		ZoomTex.enabled = false;
		SlideTex.enabled = false;
		ShootTex.enabled = false;

		TouchHelpText.fontSize = Screen.width / 40;
		TouchHelpText.text = "Swipe your finger across the screen \nto move the camera.";
		
		ShootHelpText.fontSize = Screen.width / 40;
		ShootHelpText.text = "Tap to shoot the target.";
		
		SliderHelpText.fontSize = Screen.width / 40;
		SliderHelpText.text = "Use the zoom slider for a close \ninsight mode.";
		
		ZoomHelpText.fontSize = Screen.width / 40;
		ZoomHelpText.text = "Tap to zoom.";
		
		TouchHelp.enabled = false;
		ZoomHelp.enabled = false;
		SliderHelp.enabled = false;
		ShootHelp.enabled = false;

	}

	/// <summary>
	/// Called through Invoke by its name as a string, so renaming it also needs the string in
	/// Update changed.
	/// </summary>
	void MakeIsclickNextTrue()
	{
		IsClickedNextbtn = true;
	}
	void MakeZoomHelpTrue()
	{
		ZoomBtn.enabled = true;
		ZoomHelp.enabled = true;
		ZoomHelpText.enabled = true;
		ZoomTex.enabled = true;
	}
	void Update () 
	{
		if(Input.GetMouseButtonDown(0))
		{
			// The flag is set only half a second after Next is pressed, so a later tap dismisses
			// the swipe help, not the one that opened it. The one-second delay then spaces out the
			// zoom hint.
			if(TouchHelp.isActiveAndEnabled && IsClickedNextbtn)
			{
				Debug.Log("touch help is done");
				TouchHelp.enabled = false;
				TouchHelpText.enabled = false;
				SwipeTex.enabled = false;
				Invoke("MakeZoomHelpTrue",1f);
			}
		}
		
		
		if(Input.touchCount > 0)
		{
			for(int i = 0; i < Input.touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);
				
				if(touch.phase == TouchPhase.Began)
				{
					// A button answers only while enabled, and each one is enabled only in the
					// previous stage's branch, so the stages run Next, zoom, slider, shoot in that
					// order.
					if(NextBtn.GetScreenRect().Contains(touch.position) && NextBtn.isActiveAndEnabled)
					{
						Gun.gameObject.SetActive(true);
						Hands.gameObject.GetComponent<SkinnedMeshRenderer>().enabled = true;

						NextBtn.enabled = false;
						KillDeerTex.enabled = false;
						KillDeerText.enabled = false;
						TouchHelp.enabled = true;
						TouchHelpText.enabled = true;
						SwipeTex.enabled = true;
						Invoke("MakeIsclickNextTrue", 0.5f);
					}



					if(ZoomBtn.GetScreenRect().Contains(touch.position) && ZoomBtn.isActiveAndEnabled)
					{
						gunHanddle.Zoom();
						ZoomBtn.enabled = false;
						ZoomHelp.enabled = false;
						ZoomHelpText.enabled = false;
						ZoomTex.enabled = false;
						SliderBtn.enabled = true;
						SliderBg.enabled = true;
						SliderHelp.enabled = true;
						SliderHelpText.enabled = true;
						SlideTex.enabled = true;
					}

					if(SliderBtn.GetScreenRect().Contains(touch.position) && SliderBtn.isActiveAndEnabled)
					{
						SliderBtn.enabled = false;
						SliderHelp.enabled = false;
						SliderHelpText.enabled = false;
						SlideTex.enabled = false;
						ShootBtn.enabled = true;
						ShootHelp.enabled = true;
						ShootHelpText.enabled = true;
						ShootTex.enabled = true;
					}
					
					if(ShootBtn.GetScreenRect().Contains(touch.position) && ShootBtn.isActiveAndEnabled)
					{
						gunHanddle.Shoot();
						ShootHelp.enabled = false;
						ShootHelpText.enabled = false;
						ShootTex.enabled = false;
					}
					
					
				}
			}
		}
		// Checked every frame; once the shared flag is set, the results scene load is scheduled
		// four seconds later through Invoke.
		if(Status.ForTheIntroLevelAnimDead == true)
		{
			Invoke("LoadLevelComplete", 4);
		}
	}
	void LoadLevelComplete()
	{
		Application.LoadLevel("LevelComplete");
	}
	/// <summary>
	/// Sets the inset size from design pixels on the 1280x800 layout, keeping the origin at 0,0.
	/// For example, a 280x84 button on a 1920x1080 screen becomes 420 by 113.4 pixels.
	/// </summary>
	void GuiTextureSizer(GUITexture guitextureName, float textureWidth , float textureHeight)
	{
		guitextureName.pixelInset = new Rect(0, 0, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
	}
}
