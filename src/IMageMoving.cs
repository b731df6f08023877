using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drags this object's position with the first touch so a large image can be panned; the position
/// is clamped on both axes so the image edges never enter view.
/// </summary>
public class IMageMoving : MonoBehaviour {
	private float xdiff;
	private float ydiff;
	private float initx;
	private float inity;
	private bool isMoving;
	private float xoffset;
	private float yoffset;
	public float MinValue;
	public float MaxValue;
	/// <summary>
	/// Static, so other scripts can tell whether a finger is down without a reference to this
	/// component. It is cleared when the touch ends or is cancelled.
	/// </summary>
	public static bool onpress = false;
	void Start () {
	}

	void Scroll()
	{
		if (Input.touchCount > 0) {
			Touch touch = Input.GetTouch(0);
			if(touch.phase ==  TouchPhase.Began)
			{
				onpress = true;
				initx = touch.position.x;
				inity = touch.position.y;
			}
			if(touch.phase ==  TouchPhase.Moved)
			{
				
				// The anchor is moved to the current point on every Moved event, so each step
				// applies only the delta since the last frame. Dragging 100 pixels gives 100 *
				// 0.015 = 1.5 world units.
				xdiff = touch.position.x - initx;
				initx = touch.position.x;
				xoffset = xdiff * 0.015f;

				ydiff = touch.position.y- inity;
				inity = touch.position.y;
				yoffset = ydiff * 0.015f;
				Vector2 v = new Vector2(transform.position.x + xoffset, transform.position.y + yoffset);
				// Hard-coded limits that match the image's scene placement and size. If either
				// changes, these must change with it.
				v.x = Mathf.Clamp(v.x, -7.5f, -2.575f);
				v.y = Mathf.Clamp(v.y, 2.420481f, 7.46f);
				transform.position = new Vector3(v.x, v.y, transform.position.z);
			}
			if(touch.phase ==  TouchPhase.Ended || touch.phase ==  TouchPhase.Canceled)
			{
				onpress = false;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		Scroll();
	}
}
