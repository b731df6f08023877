using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in keeps one scene and one set of saved values, so tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// A new player's state before each test: no saved values, normal time, the example's scene table,
/// and the stand-ins' printed output captured.
/// </summary>
public abstract class SceneTest : IDisposable
{
	readonly TextWriter console = Console.Out;
	protected readonly StringWriter Printed = new StringWriter ();

	protected SceneTest ()
	{
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		LoadingNew1.LevelToLoad = null;
		Status.ForTheIntroLevelAnimDead = false;
		IMageMoving.onpress = false;
		LevelSelection.CurrentCount = 0;
		Scenes.Register ();
		Console.SetOut (Printed);
	}

	public void Dispose ()
	{
		Console.SetOut (console);
	}

	protected static string Scene { get { return Application.loadedLevelName; } }

	protected static void Save (string key, int value)
	{
		PlayerPrefs.SetInt (key, value);
	}

	protected static T Find<T> (string name) where T : Component
	{
		return GameObject.Find (name).GetComponent<T> ();
	}

	protected static void Escape ()
	{
		Host.Key (KeyCode.Escape);
		Host.Frame (0.02f);
	}

	/// <summary>Loads a scene of the example's table and lets its scripts start.</summary>
	protected static void Open (string scene)
	{
		Host.Load (scene);
		Host.Frame (0.02f);
	}
}
