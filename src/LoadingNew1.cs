using UnityEngine;

/// <summary>
/// The "Loading 1" scene's script: it opens the scene named in LevelToLoad, which the screen that
/// led here sets.
/// </summary>
public class LoadingNew1 : MonoBehaviour {

	public static string LevelToLoad;

	void Start () {
		Application.LoadLevel (LevelToLoad);
	}
}
