using UnityEngine;

/// <summary>
/// Refills Energy: while it is under 10, one point comes every 60 seconds. CountDownTimer shows the
/// time to the next point as "m:ss", the format GunSelection.CountDown uses, and is empty at 10.
/// </summary>
public class EnergyCalculator : MonoBehaviour {

	public static string CountDownTimer;
	int Timer = 60;

	void Start () {
		ShowTimer ();
		InvokeRepeating ("CountDown", 1f, 1f);
	}

	void CountDown () {
		if (PlayerPrefs.GetInt ("Energy") < 10) {
			Timer--;
			if (Timer == 0) {
				PlayerPrefs.SetInt ("Energy", PlayerPrefs.GetInt ("Energy") + 1);
				Timer = 60;
			}
		} else {
			Timer = 60;
		}
		ShowTimer ();
	}

	void ShowTimer () {
		if (PlayerPrefs.GetInt ("Energy") > 9) {
			CountDownTimer = string.Empty;
			return;
		}
		int minutes = Mathf.FloorToInt (Timer / 60F);
		int seconds = Mathf.FloorToInt (Timer - minutes * 60);
		CountDownTimer = string.Format ("{0:0}:{1:00}", minutes, seconds);
	}
}
