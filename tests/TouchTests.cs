/*
 * Tests touch-driven scripts by building their scenes from bare objects: the tutorial's
 * IntroScript, the name entry's GetInput1 and the draggable IMageMoving image. TouchAt sends a
 * touch that begins and ends one frame apart, and Touch aims it at the centre of a button's screen
 * rect.
 */
using UnityEngine;
using Xunit;

public class TouchTests : SceneTest
{
	static void TouchAt (Vector2 point)
	{
		Host.Touch (TouchPhase.Began, point);
		Host.Frame (0.02f);
		Host.Touch (TouchPhase.Ended, point);
		Host.Frame (0.02f);
	}

	static void Touch (GUITexture button)
	{
		Rect r = button.GetScreenRect ();
		TouchAt (new Vector2 (r.x + r.width / 2, r.y + r.height / 2));
	}

	/// <summary>The tutorial level: the player's IntroScript and GunHanddle, gun, hands, camera and one animal.</summary>
	static IntroScript OpenTutorial ()
	{
		Host.Load ("Tutorial");
		// The camera at z -10 faces the buffalo, placed straight ahead at z 20 with a collider.
		new GameObject ("Main Camera").AddComponent<Camera> ().transform.position = new Vector3 (0, 0, -10);
		GameObject gun = new GameObject ("Gun");
		gun.tag = "Gun";
		gun.AddComponent<Gun> ();
		GameObject hands = new GameObject ("Hands");
		hands.AddComponent<SkinnedMeshRenderer> ();
		GameObject player = new GameObject ("Tutorial");
		IntroScript intro = player.AddComponent<IntroScript> ();
		intro.gunHanddle = player.AddComponent<GunHanddle> ();
		intro.Gun = gun;
		intro.Hands = hands;
		Host.Fill (intro);
		// SliderBtn gets an explicit 100 by 100 inset; the four buttons are then spread along x at
		// 0.05, 0.30, 0.55 and 0.80 so each Touch lands at a different place.
		intro.SliderBtn.pixelInset = new Rect (0, 0, 100, 100);
		GUITexture[] buttons = { intro.NextBtn, intro.ZoomBtn, intro.SliderBtn, intro.ShootBtn };
		for (int i = 0; i < buttons.Length; i++) {
			buttons [i].transform.position = new Vector3 (0.05f + i * 0.25f, 0.05f, 0);
		}
		GameObject animal = new GameObject ("Buffalo");
		animal.transform.position = new Vector3 (0, 0, 20);
		animal.AddComponent<Collider> ();
		animal.AddComponent<Status> ();
		Host.Frame (0.02f);
		return intro;
	}

	[Fact]
	public void TheTutorialLeadsFromNextThroughSwipeZoomAndSliderToTheKill ()
	{
		IntroScript intro = OpenTutorial ();
		Assert.True (intro.NextBtn.enabled && intro.KillDeerTex.enabled);
		Assert.False (intro.Gun.activeInHierarchy || intro.Hands.GetComponent<SkinnedMeshRenderer> ().enabled);
		Touch (intro.NextBtn);
		Assert.True (intro.Gun.activeInHierarchy && intro.Hands.GetComponent<SkinnedMeshRenderer> ().enabled);
		Assert.True (intro.TouchHelp.enabled && intro.SwipeTex.enabled);
		// The swipe comes half a second after Next; the zoom button then appears roughly 0.9 to
		// 1.1 seconds later.
		Host.Run (0.5f);
		TouchAt (new Vector2 (640, 600));
		Assert.False (intro.TouchHelp.enabled);
		Host.Run (0.9f);
		Assert.False (intro.ZoomBtn.enabled);
		Host.Run (0.2f);
		Assert.True (intro.ZoomBtn.enabled && intro.ZoomHelp.enabled);
		Touch (intro.ZoomBtn);
		// Zoom narrows the field of view to 20, and the slider and shoot steps then follow in
		// order.
		Assert.Equal (20, Camera.main.fieldOfView);
		Assert.True (intro.SliderBtn.enabled && intro.SliderHelp.enabled);
		Touch (intro.SliderBtn);
		Assert.True (intro.ShootBtn.enabled && intro.ShootHelp.enabled);
		Touch (intro.ShootBtn);
		Assert.True (Find<Status> ("Buffalo").IsDead);
		// The results scene loads between 3.9 and 4.1 seconds after the kill.
		Host.Run (3.9f);
		Assert.Equal ("Tutorial", Scene);
		Host.Run (0.2f);
		Assert.Equal ("LevelComplete", Scene);
	}

	[Fact]
	public void TutorialTapsOutOfOrderChangeNothing ()
	{
		IntroScript intro = OpenTutorial ();
		// Before Next, zoom, slider and shoot do nothing: the field of view stays 60 and the
		// buffalo lives.
		Touch (intro.ZoomBtn);
		Touch (intro.SliderBtn);
		Touch (intro.ShootBtn);
		Assert.Equal (60, Camera.main.fieldOfView);
		Assert.False (intro.ShootBtn.enabled || Find<Status> ("Buffalo").IsDead);
		Touch (intro.NextBtn);
		// A swipe right after Next, without the half-second wait, is not taken: two seconds later
		// the swipe help is still up and zoom never appears.
		TouchAt (new Vector2 (640, 600));
		Host.Run (2);
		Assert.True (intro.TouchHelp.enabled);
		Assert.False (intro.ZoomBtn.enabled);
	}

	[Fact]
	public void TheNameButtonOpensTheKeyboardAndTypingShowsLive ()
	{
		Host.Load ("NameEntry");
		GetInput1 input = Host.Fill (new GameObject ("GetInput1").AddComponent<GetInput1> ());
		// A press at (100, 100) opens no keyboard; one at Screen.height - 26 does, prefilled with
		// Enter Name, and text typed there shows in EnterName on the next frame.
		Host.Press (new Vector2 (100, 100));
		Host.Frame (0.02f);
		Assert.Null (input.keyboard);
		Host.Press (new Vector2 (100, Screen.height - 26));
		Host.Frame (0.02f);
		Assert.Equal ("Enter Name", input.keyboard.text);
		input.keyboard.text = "Robin";
		Host.Frame (0.02f);
		Assert.Equal ("Robin", input.EnterName.text);
	}

	[Fact]
	public void ADragPansTheImageWithinItsLimits ()
	{
		Host.Load ("Picture");
		GameObject image = new GameObject ("Image");
		image.transform.position = new Vector3 (-5, 5, 2);
		image.AddComponent<IMageMoving> ();
		Host.Touch (TouchPhase.Began, new Vector2 (100, 100));
		Host.Frame (0.02f);
		Assert.True (IMageMoving.onpress);
		Host.Touch (TouchPhase.Moved, new Vector2 (200, 50));
		Host.Frame (0.02f);
		// Worked numbers: the move from (100, 100) to (200, 50) is 100 right and 50 down, and at
		// 0.015 units per pixel shifts the image from (-5, 5) to (-3.5, 4.25), z unchanged.
		Assert.Equal (new[] { -3.5f, 4.25f, 2 }, new[] { image.transform.position.x, image.transform.position.y, image.transform.position.z });
		Host.Touch (TouchPhase.Moved, new Vector2 (1200, 1050));
		Host.Frame (0.02f);
		// Larger moves are clamped: x stays within -7.5 to -2.575 and y within 2.420481 to 7.46.
		Assert.Equal (new[] { -2.575f, 7.46f }, new[] { image.transform.position.x, image.transform.position.y });
		Host.Touch (TouchPhase.Moved, new Vector2 (-2000, -2000));
		Host.Frame (0.02f);
		Assert.Equal (new[] { -7.5f, 2.420481f }, new[] { image.transform.position.x, image.transform.position.y });
		Host.Touch (TouchPhase.Ended, new Vector2 (-2000, -2000));
		Host.Frame (0.02f);
		// Ending the touch clears the static onpress flag, which SceneTest also resets before each
		// test.
		Assert.False (IMageMoving.onpress);
	}
}
