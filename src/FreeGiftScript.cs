using UnityEngine;

/// <summary>
/// Counts down to the next free gift on the GameObject "FreeGift". When the time runs out it sets
/// CallFreeGift to 1, which GunSelection shows; claiming the gift rearms TempBool and the time.
/// </summary>
public class FreeGiftScript : MonoBehaviour {

	public bool TempBool = true;
	/// <summary>Seconds left until the gift.</summary>
	public float TimeToCallTheFreeGift = 600;

	void Update () {
		if (TempBool) {
			TimeToCallTheFreeGift -= Time.deltaTime;
			if (TimeToCallTheFreeGift <= 0) {
				PlayerPrefs.SetInt ("CallFreeGift", 1);
				TempBool = false;
			}
		}
	}
}
