// Stand-in for Unity's application services (Application, PlayerPrefs, Time, Screen, Debug,
// Resources). PlayerPrefs lives in memory; there is no store or browser, so OpenURL prints the
// address; Resources.Load gives a blank placeholder GameObject, as the art is missing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>The named scene replaces the current one at the end of this frame.</summary>
		public static void LoadLevel (string name)
		{
			Host.pendingLevel = name;
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine ("OpenURL " + url);
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public static int GetInt (string key)
		{
			object value;
			return values.TryGetValue (key, out value) && value is int ? (int)value : 0;
		}

		public static void SetInt (string key, int value)
		{
			values [key] = value;
		}

		public static string GetString (string key)
		{
			object value;
			return values.TryGetValue (key, out value) && value is string ? (string)value : "";
		}

		public static void SetString (string key, string value)
		{
			values [key] = value;
		}

		public static void DeleteAll ()
		{
			values.Clear ();
		}
	}

	public static class Time
	{
		/// <summary>Invokes and frame time stand still while this is 0.</summary>
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 800;
	}

	public static class Debug
	{
		/// <summary>The player's log: written to standard error, so the program's own output stays plain.</summary>
		public static void Log (object message)
		{
			Console.Error.WriteLine ("log: " + message);
		}

		public static void DrawRay (Vector3 start, Vector3 dir, Color color)
		{
		}
	}

	public static class Resources
	{
		/// <summary>A blank placeholder named as asked, kept out of the scene like an asset.</summary>
		public static Object Load (string path)
		{
			GameObject placeholder = new GameObject (path);
			Host.objects.Remove (placeholder);
			return placeholder;
		}
	}
}
