using UnityEngine;

/// <summary>
/// The player's rifle: Zoom toggles the main camera between its normal and scope field of view, and
/// Shoot fires through the centre of the screen and kills the animal it hits.
/// </summary>
public class GunHanddle : MonoBehaviour {

	public float NormalFieldOfView = 60;
	public float ScopeFieldOfView = 20;
	public bool IsZoomed;

	public void Zoom () {
		IsZoomed = !IsZoomed;
		Camera.main.fieldOfView = IsZoomed ? ScopeFieldOfView : NormalFieldOfView;
	}

	public void Shoot () {
		Ray ray = Camera.main.ScreenPointToRay (new Vector3 (Screen.width / 2f, Screen.height / 2f, 0));
		RaycastHit hit;
		if (Physics.Raycast (ray, out hit) && hit.collider.GetComponent<Status> ()) {
			hit.collider.GetComponent<Status> ().Kill ();
		}
	}
}
