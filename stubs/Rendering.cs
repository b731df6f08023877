// Stand-in for Unity's drawing, sound and GUI types (GUITexture, GUIText, Renderer, Material,
// Texture2D, Animator, AudioSource, AudioClip, GUI, TouchScreenKeyboard). Nothing is drawn or
// played: there is no screen, sound device or device keyboard here. Texture2D.LoadImage decodes
// with the StbImageSharp package.
using System;
using StbImageSharp;

namespace UnityEngine
{
	public class GUITexture : Behaviour
	{
		public Rect pixelInset;

		/// <summary>
		/// The inset in pixels, placed at the transform's viewport position; the same whether the
		/// texture is enabled or not.
		/// </summary>
		public Rect GetScreenRect ()
		{
			return new Rect (transform.position.x * Screen.width + pixelInset.x, transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class GUIText : Behaviour
	{
		public string text;
		public int fontSize;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material ();
	}

	public class SkinnedMeshRenderer : Renderer
	{
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Texture : Object
	{
		public int width;
		public int height;
	}

	public class Texture2D : Texture
	{
		public Texture2D (int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		/// <summary>Takes the size of the PNG or JPG in the bytes; false when they are no image.</summary>
		public bool LoadImage (byte[] data)
		{
			try {
				ImageResult image = ImageResult.FromMemory (data, ColorComponents.RedGreenBlueAlpha);
				width = image.Width;
				height = image.Height;
				return true;
			} catch (Exception) {
				return false;
			}
		}
	}

	public class Animator : Behaviour
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot (AudioClip clip)
		{
		}
	}

	public static class GUI
	{
		/// <summary>True in the GUI pass of a frame where button 0 went down inside the rect (y from the top).</summary>
		public static bool Button (Rect position, string text)
		{
			return Input.GetMouseButtonDown (0) && position.Contains (new Vector2 (Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}
	}

	/// <summary>The device's on-screen keyboard; the host types by setting text.</summary>
	public class TouchScreenKeyboard
	{
		public string text;

		public static TouchScreenKeyboard Open (string text)
		{
			return new TouchScreenKeyboard { text = text };
		}
	}
}
