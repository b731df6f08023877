/*
 * Drives a level-select screen. On start it scales HUD textures to the screen, shows saved energy
 * and cash from PlayerPrefs, and hides the lock overlays of unlocked levels. Each frame it checks
 * Escape and the on-screen buttons, and on mouse release it casts a 2D ray and acts on the name of
 * the object hit. A level hit records the chosen level, then LevelBtnAction runs half a second
 * later to spend energy and change scene. Next and Prev slide Obj1 and Obj2 between two page
 * positions.
 */
using UnityEngine;

public class NewLevelSelection : MonoBehaviour
{

	public GameObject[] NewLevels;

	/// <summary>
	/// Reference resolution that the sizes passed to GuiTextureSizer are measured against.
	/// </summary>
	float buildTexPageWidth = 1280;
	float buildTexPageHeight = 800;

	public GUITexture EnergyBg;
	public GUITexture Cashbg;
	public GUITexture Badgebg;
	public GUITexture MoreGames;
	public GUITexture SettingBtnTex;

	public GUIText presentEnergy;
	public GUIText Totalcash;

	public GameObject Obj1;
	public GameObject Obj2;
	public GameObject[] LockLevels;

	void Start ()
	{
		GuiTextureSizer (EnergyBg, 196, 48);
		GuiTextureSizer (Cashbg, 196, 48);
		GuiTextureSizer (MoreGames, 72, 51);
		GuiTextureSizer (SettingBtnTex, 72, 51);
		presentEnergy.text = PlayerPrefs.GetInt ("Energy").ToString () + "/10";
		presentEnergy.fontSize = Screen.width / 38;
		Totalcash.text = PlayerPrefs.GetInt ("TotalScore").ToString ();
		Totalcash.fontSize = Screen.width / 38;
		// Hides the first UnlockedLevels lock overlays; with UnlockedLevels at 3, overlays 0, 1
		// and 2 are hidden.
		for (int i = 0; i < PlayerPrefs.GetInt ("UnlockedLevels"); i++) {
			LockLevels [i].gameObject.SetActive (false);
		}
	
	}
	void Update ()
	{

		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel ("GunSelection");
		}

		if (SettingBtnTex.GetScreenRect ().Contains (Input.mousePosition) && Input.GetMouseButtonDown (0)) {
			Application.LoadLevel ("SettingsScene");
		}
		if (MoreGames.GetScreenRect ().Contains (Input.mousePosition) && Input.GetMouseButtonDown (0)) {
			Application.OpenURL ("market://search?q=pub:Sample Studio");

		}
		if (Input.GetMouseButtonUp (0)) {
			Ray ray1 = Camera.main.ScreenPointToRay (Input.mousePosition);
			Debug.DrawRay (ray1.origin, ray1.direction * 10, Color.red);
			// Casts along the camera ray in 2D to find the collider under the pointer; hit1 is
			// false when nothing is hit.
			RaycastHit2D hit1 = Physics2D.Raycast (ray1.origin, ray1.direction);
			for (int i = 0; i <= NewLevels.Length; i++) {
				// A hit on "Level" + i counts only when i does not exceed UnlockedLevels, so
				// clicks on locked levels are ignored.
				if (hit1 && hit1.collider.gameObject.name == "Level" + i && hit1.collider.gameObject.activeInHierarchy && i <= PlayerPrefs.GetInt ("UnlockedLevels")) {
					iTween.PunchScale (hit1.collider.gameObject, iTween.Hash ("x", 0.1, "y", 0.1, "time", 0.5));

					Debug.Log ("LevelClicked" + i);
					// LevelToLoad tells the loading scene which level scene to open next.
					LoadingNew1.LevelToLoad = "Level" + i;
					PlayerPrefs.SetInt ("NewLevelSelNo", i);
					// The 0.5 second delay matches the punch animation, so it finishes before the
					// scene changes.
					Invoke ("LevelBtnAction", 0.5f);
				}
			}
			if (hit1 && hit1.collider.gameObject.name == "Next" && hit1.collider.gameObject.activeInHierarchy) {
				iTween.PunchScale (hit1.collider.gameObject, iTween.Hash ("x", 0.1, "y", 0.1, "time", 0.5));
				// Next moves Obj1 to x -20 and Obj2 to x 0, and Prev reverses this, so the two
				// objects act as pages.
				iTween.MoveTo (Obj1, iTween.Hash ("x", -20, "y", 0.1, "time", 0.5));
				iTween.MoveTo (Obj2, iTween.Hash ("x", 0, "y", 0.1, "time", 0.5));
			
			
			}
			if (hit1 && hit1.collider.gameObject.name == "UnlockAllLevels" && hit1.collider.gameObject.activeInHierarchy) {
			
				GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[2]);

				Debug.Log("UnLockAllLevels");



			}
			if (hit1 && hit1.collider.gameObject.name == "Prev" && hit1.collider.gameObject.activeInHierarchy) {
				iTween.PunchScale (hit1.collider.gameObject, iTween.Hash ("x", 0.1, "y", 0.1, "time", 0.5));
				
				iTween.MoveTo (Obj1, iTween.Hash ("x",0, "y", 0.1, "time", 0.5));
				iTween.MoveTo (Obj2, iTween.Hash ("x", 20, "y", 0.1, "time", 0.5));
			}
			
			if (hit1 && hit1.collider.gameObject.name == "BackBtn" && hit1.collider.gameObject.activeInHierarchy) {
	
				iTween.PunchScale (hit1.collider.gameObject, iTween.Hash ("x", 0.1, "y", 0.1, "time", 0.5));
				
				
				Application.LoadLevel ("GunSelection");

			}
			
			
		}
	}
	void LevelBtnAction ()
	{
		// Spends one energy point for entering the level, then opens the loading scene.
		PlayerPrefs.SetInt ("Energy",PlayerPrefs.GetInt ("Energy") - 1);
		Application.LoadLevel ("Loading 1");
		
	}
	void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight) {
		// Scales a design size to the screen: at 1920x1200, a 196x48 texture becomes 1920*196/1280
		// = 294 by 1200*48/800 = 72 pixels.
		guitextureName.pixelInset = new Rect(0, 0, Screen.width * (textureWidth / buildTexPageWidth),Screen.height * (textureHeight / buildTexPageHeight));
	}
}
