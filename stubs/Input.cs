// Stand-in for Unity's input (Input, Touch, TouchPhase, KeyCode). The host sets the pointer,
// presses, releases, keys and touches; each is seen for one frame. As in Unity, a first touch
// also counts as mouse button 0.
namespace UnityEngine
{
	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }
		internal static bool buttonDown;
		internal static bool buttonUp;
		internal static KeyCode? keyDown;
		internal static Touch[] touches = new Touch[0];

		public static bool GetMouseButtonDown (int button)
		{
			return button == 0 && buttonDown;
		}

		public static bool GetMouseButtonUp (int button)
		{
			return button == 0 && buttonUp;
		}

		public static bool GetKeyDown (KeyCode key)
		{
			return keyDown == key;
		}

		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch (int index)
		{
			return touches [index];
		}
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Ended,
		Canceled
	}

	public enum KeyCode
	{
		Escape
	}
}
