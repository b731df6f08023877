/*
 * Runs one animal-shooting level's pause menu and completion flow. Start resets the time scale and
 * sizes the on-screen buttons, then Update polls the keyboard and mouse each frame. Pausing, by
 * Escape or the pause button, freezes time, turns off shooting and zooming and shows the exit
 * menu, whose buttons either undo that or load another scene. When the dead-animal count reaches
 * the target, Update records progress in PlayerPrefs for each mode flag that is set and schedules
 * the results scene 2.5 seconds later, guarded by a one-shot flag.
 */
using UnityEngine;

public class GameManagerMode1 : MonoBehaviour {

	public int NoOfAnimalsInTheScene;
	public int NoOFAnimalsToHit;
	public string WhichShotToHit;
	/// <summary>
	/// Public so other components can raise it; Start zeroes it and Update finishes the task when
	/// it equals NoOFAnimalsToHit.
	/// </summary>
	public int NoOFAnimalsDead;
	public Enemy EnemyInstInGM;
	public Status StatusInst;
	public bool MakeTheActionCamTrue;
	public bool TaskFinished;
	public bool TempboolForTaskFinished;
	public bool LevelCompleted;
	/// <summary>
	/// One-shot latch: true until Update schedules the results scene, then false so later frames
	/// neither reschedule it nor add progress again.
	/// </summary>
	public bool TempBoolForInvokingNextLevel;
	public GUIText TaskDisplayer;

	public bool TheHealthOfFinalAnimalIsZero;

	/// <summary>
	/// Escape only opens the exit menu while this holds the value Start assigns.
	/// </summary>
	public string PlayerState;

	public GameObject ExitObj;
	public GameObject PauseObj;


	/// <summary>
	/// Design resolution that the GUI sizes passed to GuiTextureSizer are given in; they are scaled
	/// from this to the real screen.
	/// </summary>
	float buildTexPageWidth = 1280f;
	float buildTexPageHeight = 800f;

	public GUITexture PauseBtn;
	public GUITexture ExitBtn;
	public GUITexture ExitCancelBtn;
	public GUITexture ExitFrame;
	public GUITexture ExitMoreGames;
	public GUITexture ExitRetry;
	public GUITexture ExitSettings;

	void Start () {
		// Time.timeScale is global and survives scene loads, so a scene left paused would
		// otherwise start this one frozen.
		if(Time.timeScale!=1)
		{
			Time.timeScale=1;
		}
		Debug.Log(Time.timeScale);
		PlayerPrefs.SetInt("CanlevelFail",0);
		GuiTextureSizer(ExitBtn,316,92);
		GuiTextureSizer(ExitCancelBtn,70,70);
		GuiTextureSizer(ExitFrame,424,571);
		GuiTextureSizer(ExitMoreGames,316,92);
		GuiTextureSizer(ExitRetry,316,92);
		GuiTextureSizer(ExitSettings,316,92);

		GuiTextureSizer(PauseBtn,85,85);

		PlayerState="NotClickedThePauseBtn";

		// The exit menu starts hidden; Update shows it on Escape or a click on the pause button.
		ExitObj.gameObject.SetActive(false);
		PauseObj.gameObject.SetActive(false);
		NoOFAnimalsDead=0;
		MakeTheActionCamTrue=false;
		TaskFinished=false;
		TempboolForTaskFinished=true;
		LevelCompleted=false;
		TempBoolForInvokingNextLevel=true;
		TheHealthOfFinalAnimalIsZero=false;
	}
	
	void Update () {
		// Same pause sequence as the pause button below: hide the pause button so it cannot fire
		// again, stop shooting and zooming, freeze time and show the exit menu.
		if(Input.GetKeyDown(KeyCode.Escape)&& PlayerState=="NotClickedThePauseBtn")
		{
			PauseBtn.enabled=false;
			gameObject.GetComponent<FPSInputController>().Shoot.enabled=false;
			gameObject.GetComponent<FPSInputController>().Zoom.enabled=false;
			Time.timeScale=0;
			ExitObj.gameObject.SetActive(true);
		}
		
		// Each button is hit-tested against the mouse position on the frame the left button goes
		// down; isActiveAndEnabled keeps a hidden or disabled button from reacting to clicks over
		// its screen area.
		if(ExitBtn.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)&&ExitBtn.isActiveAndEnabled) 
		{
			// Time is restored before every scene load out of the menu so the next scene does not
			// inherit a timeScale of 0.
			Time.timeScale=1;
			Application.LoadLevel("MenuNew");
		}
		
		if(ExitCancelBtn.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)&&ExitCancelBtn.isActiveAndEnabled)
		{
			// Reverses each step of the pause sequence.
			PauseBtn.enabled=true;
			gameObject.GetComponent<FPSInputController>().Shoot.enabled=true;
			gameObject.GetComponent<FPSInputController>().Zoom.enabled=true;
			Time.timeScale=1;
			ExitObj.gameObject.SetActive(false);
		}
		if(PauseBtn.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)&&PauseBtn.isActiveAndEnabled)
		{
			PauseBtn.enabled=false;
			gameObject.GetComponent<FPSInputController>().Shoot.enabled=false;
			gameObject.GetComponent<FPSInputController>().Zoom.enabled=false;
			Time.timeScale=0;
			ExitObj.gameObject.SetActive(true);
		}

		if(ExitMoreGames.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)&&ExitMoreGames.isActiveAndEnabled) 
		{
			Debug.Log("MoreGames");
			Application.OpenURL("market://search?q=pub:Example Studio");
		}
		if(ExitRetry.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)&&ExitRetry.isActiveAndEnabled) 
		{
			Debug.Log("retry");
			// GetInt returns 0 for a missing key, so with no Energy stored the player goes to
			// GunSelection instead. Example: Energy 3 becomes 2 and the current level is reloaded.
			if(PlayerPrefs.GetInt("Energy")>0)
			{
				Time.timeScale=1;
				PlayerPrefs.SetInt("Energy",PlayerPrefs.GetInt("Energy")-1);
				// The current scene name is handed to the loading scene through this static field
				// before that scene is loaded.
				LoadingNew1.LevelToLoad=Application.loadedLevelName;

				Application.LoadLevel("Loading 1");
				
			}
			else
			{
					Time.timeScale=1;
					Application.LoadLevel("GunSelection");
			}

		}
		if(ExitSettings.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)&&ExitSettings.isActiveAndEnabled) 
		{
			Debug.Log("settings");
			Time.timeScale=1;
			Application.LoadLevel("SettingsScene");
		}

		// Equality test: with NoOFAnimalsToHit at 0 the task counts as finished on the first
		// frame.
		if(NoOFAnimalsDead==NoOFAnimalsToHit)
		{
			TaskFinished=true;
		}
		if(TaskFinished==true && TempBoolForInvokingNextLevel==true)
		{
			// Progress is recorded only outside free mode. Each block below handles one mode flag
			// and every block is checked, so each flag that is 1 is processed in the same frame.
			if(PlayerPrefs.GetInt("SelectedFreeMode")==0)
			{
				
			if(PlayerPrefs.GetInt("CurrentlyPlayingMode1")==1)
			{
				Debug.Log("Mode 1 Is Not Completed");
				// Progress advances only when the selected level number equals the count finished
				// so far. Example: finished 3, selected 3 gives finished 4 and CanAddTheScore 0;
				// replaying level 1 leaves the count at 3 and sets CanAddTheScore to 1.
				if(PlayerPrefs.GetInt("SelectedLevelNo")==PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1"))
				{
					Debug.Log("CanInvokeNextLevel");
					PlayerPrefs.SetInt("NoOfLevelsFinishedInMode1",PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1")+1);
					PlayerPrefs.SetInt("TextDisplayCount",PlayerPrefs.GetInt("TextDisplayCount")+1);
					PlayerPrefs.SetInt("CanAddTheScore",0);
				}
				else
				{ PlayerPrefs.SetInt("CanAddTheScore",1);}
				// Invoke runs on scaled time, so pausing during the 2.5 second wait holds back the
				// results scene until time resumes.
				Invoke("LoadLevelComplete",2.5f);
					
				TempBoolForInvokingNextLevel=false;
			}
			// The remaining blocks repeat this logic with their own flag and finished-count keys;
			// TextDisplayCount is shared by all of them.
			if(PlayerPrefs.GetInt("CurrentlyPlayingMode2")==1)
			{
				Debug.Log("Mode 2 Is Not Completed");
				if(PlayerPrefs.GetInt("SelectedLevelNo")==PlayerPrefs.GetInt("NoOfLevelsFinishedInMode2"))
				{
					Debug.Log("CanInvokeNextLeveld");
					PlayerPrefs.SetInt("NoOfLevelsFinishedInMode2",PlayerPrefs.GetInt("NoOfLevelsFinishedInMode2")+1);
					PlayerPrefs.SetInt("TextDisplayCount",PlayerPrefs.GetInt("TextDisplayCount")+1);
					PlayerPrefs.SetInt("CanAddTheScore",0);
				}
				else
				{ PlayerPrefs.SetInt("CanAddTheScore",1);}
				Invoke("LoadLevelComplete",2.5f);
					
				TempBoolForInvokingNextLevel=false;
			}
			if(PlayerPrefs.GetInt("CurrentlyPlayingWaterZone")==1)
			{
				Debug.Log("AngryWolves Is Not Completed");
				if(PlayerPrefs.GetInt("SelectedLevelNo")==PlayerPrefs.GetInt("NoOfLevelsFinishedInWaterZone"))
				{
					PlayerPrefs.SetInt("NoOfLevelsFinishedInWaterZone",PlayerPrefs.GetInt("NoOfLevelsFinishedInWaterZone")+1);
					PlayerPrefs.SetInt("TextDisplayCount",PlayerPrefs.GetInt("TextDisplayCount")+1);
					PlayerPrefs.SetInt("CanAddTheScore",0);
				}
				else
				{ PlayerPrefs.SetInt("CanAddTheScore",1);}
				Invoke("LoadLevelComplete",2.5f);
					
				TempBoolForInvokingNextLevel=false;
			}
			if(PlayerPrefs.GetInt("CurrentlyPlayingJeepMode")==1)
			{
				Debug.Log("AngryWolves Is Not Completed");
				if(PlayerPrefs.GetInt("SelectedLevelNo")==PlayerPrefs.GetInt("NoOfLevelsFinishedInJeepMode"))
				{
					PlayerPrefs.SetInt("NoOfLevelsFinishedInJeepMode",PlayerPrefs.GetInt("NoOfLevelsFinishedInJeepMode")+1);
					PlayerPrefs.SetInt("TextDisplayCount",PlayerPrefs.GetInt("TextDisplayCount")+1);
					PlayerPrefs.SetInt("CanAddTheScore",0);
				}
				else
				{ PlayerPrefs.SetInt("CanAddTheScore",1);}
				Invoke("LoadLevelComplete",2.5f);
					
				TempBoolForInvokingNextLevel=false;
			}
			if(PlayerPrefs.GetInt("CurrentlyPlayingFrozenZone")==1)
			{
				Debug.Log("AngryWolves Is Not Completed");
				if(PlayerPrefs.GetInt("SelectedLevelNo")==PlayerPrefs.GetInt("NoOfLevelsFinishedInFrozenZone"))
				{
					PlayerPrefs.SetInt("NoOfLevelsFinishedInFrozenZone",PlayerPrefs.GetInt("NoOfLevelsFinishedInFrozenZone")+1);
					PlayerPrefs.SetInt("TextDisplayCount",PlayerPrefs.GetInt("TextDisplayCount")+1);
					PlayerPrefs.SetInt("CanAddTheScore",0);
				}
				else
				{ PlayerPrefs.SetInt("CanAddTheScore",1);}
				Invoke("LoadLevelComplete",2.5f);
					
				TempBoolForInvokingNextLevel=false;
			}

			if(PlayerPrefs.GetInt("CurrentlyPlayingLifeSaver")==1)
			{
				Debug.Log("AngryWolves Is Not Completed");
				if(PlayerPrefs.GetInt("SelectedLevelNo")==PlayerPrefs.GetInt("NoOfLevelsFinishedInLifeSaver"))
				{
					PlayerPrefs.SetInt("NoOfLevelsFinishedInLifeSaver",PlayerPrefs.GetInt("NoOfLevelsFinishedInLifeSaver")+1);
					PlayerPrefs.SetInt("TextDisplayCount",PlayerPrefs.GetInt("TextDisplayCount")+1);
					PlayerPrefs.SetInt("CanAddTheScore",0);
				}
				else
				{ PlayerPrefs.SetInt("CanAddTheScore",1);}
				Invoke("LoadLevelComplete",2.5f);
					
				TempBoolForInvokingNextLevel=false;
			}


			if(PlayerPrefs.GetInt("CurrentlyPlayingKillorGetKilled")==1)
			{
				Debug.Log("AngryWolves Is Not Completed");
				if(PlayerPrefs.GetInt("SelectedLevelNo")==PlayerPrefs.GetInt("NoOfLevelsFinishedInKillorGetKilled"))
				{
					PlayerPrefs.SetInt("NoOfLevelsFinishedInKillorGetKilled",PlayerPrefs.GetInt("NoOfLevelsFinishedInKillorGetKilled")+1);
					PlayerPrefs.SetInt("TextDisplayCount",PlayerPrefs.GetInt("TextDisplayCount")+1);
					PlayerPrefs.SetInt("CanAddTheScore",0);
				}
				else
				{ PlayerPrefs.SetInt("CanAddTheScore",1);}
				Invoke("LoadLevelComplete",2.5f);
					
				TempBoolForInvokingNextLevel=false;
			}
			if(PlayerPrefs.GetInt("CurrentlyPlayingHelicopterMode")==1)
			{
				Debug.Log("AngryWolves Is Not Completed");
				if(PlayerPrefs.GetInt("SelectedLevelNo")==PlayerPrefs.GetInt("NoOfLevelsFinishedInHelicopterMode"))
				{
					PlayerPrefs.SetInt("NoOfLevelsFinishedInHelicopterMode",PlayerPrefs.GetInt("NoOfLevelsFinishedInHelicopterMode")+1);
					PlayerPrefs.SetInt("TextDisplayCount",PlayerPrefs.GetInt("TextDisplayCount")+1);
					PlayerPrefs.SetInt("CanAddTheScore",0);
				}
				else
				{ PlayerPrefs.SetInt("CanAddTheScore",1);}
				Invoke("LoadLevelComplete",2.5f);
				
				TempBoolForInvokingNextLevel=false;
			}
			if(PlayerPrefs.GetInt("CurrentlyPlayingAngryWolfs")==1)
			{
				Debug.Log("AngryWolves Is Not Completed");
				if(PlayerPrefs.GetInt("SelectedLevelNo")==PlayerPrefs.GetInt("NoOfLevelsFinishedInAngryWolfs"))
				{
					PlayerPrefs.SetInt("NoOfLevelsFinishedInAngryWolfs",PlayerPrefs.GetInt("NoOfLevelsFinishedInAngryWolfs")+1);
					PlayerPrefs.SetInt("TextDisplayCount",PlayerPrefs.GetInt("TextDisplayCount")+1);
					PlayerPrefs.SetInt("CanAddTheScore",0);
				}
				else
				{ PlayerPrefs.SetInt("CanAddTheScore",1);}
				Invoke("LoadLevelComplete",2.5f);
				
				TempBoolForInvokingNextLevel=false;
			}
			if(PlayerPrefs.GetInt("CurrentlyPlayingFrozenMode2")==1)
			{
				Debug.Log("AngryWolves Is Not Completed");
				if(PlayerPrefs.GetInt("SelectedLevelNo")==PlayerPrefs.GetInt("NoOfLevelsFinishedInFrozenMode2"))
				{
					PlayerPrefs.SetInt("NoOfLevelsFinishedInFrozenMode2",PlayerPrefs.GetInt("NoOfLevelsFinishedInFrozenMode2")+1);
					PlayerPrefs.SetInt("TextDisplayCount",PlayerPrefs.GetInt("TextDisplayCount")+1);
					PlayerPrefs.SetInt("CanAddTheScore",0);
				}
				else
				{ PlayerPrefs.SetInt("CanAddTheScore",1);}
				Invoke("LoadLevelComplete",2.5f);
				
				TempBoolForInvokingNextLevel=false;
			}
			if(PlayerPrefs.GetInt("CurrentlyPlayingTigerZone")==1)
			{
				Debug.Log("AngryWolves Is Not Completed");
				if(PlayerPrefs.GetInt("SelectedLevelNo")==PlayerPrefs.GetInt("NoOfLevelsFinishedInTigerMode"))
				{
					PlayerPrefs.SetInt("NoOfLevelsFinishedInTigerMode",PlayerPrefs.GetInt("NoOfLevelsFinishedInTigerMode")+1);
					PlayerPrefs.SetInt("TextDisplayCount",PlayerPrefs.GetInt("TextDisplayCount")+1);
					PlayerPrefs.SetInt("CanAddTheScore",0);
				}
				else
				{ PlayerPrefs.SetInt("CanAddTheScore",1);}
				Invoke("LoadLevelComplete",2.5f);
				
				TempBoolForInvokingNextLevel=false;
			}
			
		}
			// Free mode skips the progress above and only schedules the results screen, once.
			if(PlayerPrefs.GetInt("SelectedFreeMode")==1)
			{
				Invoke("LoadLevelComplete",2.5f);
					
				TempBoolForInvokingNextLevel=false;
			}
		}
		
	}
	void LoadLevelComplete()
	{
		// Reached only through Invoke by its name string, so renaming it stops the delayed load
		// without any compile error.
		Application.LoadLevel("LevelComplete");
	}
	void GuiTextureSizer(GUITexture guitextureName,float textureWidth,float textureHeight)
	{
		// Scales a design-pixel size to the screen, with the inset origin at 0,0. Example: 316x92
		// on a 1920x1080 screen gives 1920*316/1280 = 474 by 1080*92/800 = 124.2 pixels.
		guitextureName.pixelInset = new Rect (0, 0,Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));

	}
}
