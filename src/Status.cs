using UnityEngine;

/// <summary>
/// An animal's state. Killed, it goes down, counts one kill on the level's GameManagerMode1 (on the
/// object tagged "Player"), and during the tutorial raises ForTheIntroLevelAnimDead for IntroScript.
/// </summary>
public class Status : MonoBehaviour {

	public static bool ForTheIntroLevelAnimDead;
	public bool IsDead;

	public void Kill () {
		// A dead animal is counted once.
		if (IsDead) {
			return;
		}
		IsDead = true;
		// Lies on its side: a quarter turn about z.
		transform.rotation = new Quaternion (0, 0, 0.7071068f, 0.7071068f);
		GameObject player = GameObject.FindWithTag ("Player");
		if (player && player.GetComponent<GameManagerMode1> ()) {
			player.GetComponent<GameManagerMode1> ().NoOFAnimalsDead++;
		}
		if (PlayerPrefs.GetInt ("IntroLevelIsDone") == 0) {
			ForTheIntroLevelAnimDead = true;
		}
	}
}
