// Stand-in for the social share service: no network here. The instance is always there and prints
// the share it would post.
using System;
using UnityEngine;

public class FBMainMenu : MonoBehaviour
{
	public static FBMainMenu Instance = new FBMainMenu ();

	public void ShareLevelCompleteNormal ()
	{
		Console.WriteLine ("Share: level complete");
	}
}
