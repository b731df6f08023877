using UnityEngine;

/// <summary>
/// The player's on-screen Shoot and Zoom buttons. A tap on one that is active and enabled reaches
/// this object's GunHanddle, so the buttons the exit menu disables stop working.
/// </summary>
public class FPSInputController : MonoBehaviour {

	public GUITexture Shoot;
	public GUITexture Zoom;

	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			if (Shoot.GetScreenRect ().Contains (Input.mousePosition) && Shoot.isActiveAndEnabled) {
				GetComponent<GunHanddle> ().Shoot ();
			}
			if (Zoom.GetScreenRect ().Contains (Input.mousePosition) && Zoom.isActiveAndEnabled) {
				GetComponent<GunHanddle> ().Zoom ();
			}
		}
	}
}
