using UnityEngine;

/// <summary>
/// The mode screen's shared count; the mode screen, outside these scripts, sets it.
/// </summary>
public class LevelSelection : MonoBehaviour {

	public static int CurrentCount;
}
