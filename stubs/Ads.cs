// Stand-ins for the interstitial ad objects (GoogleMobileAdsDemoScript, gameConfigs): no ad network
// here. Their instances are always there, as the ad object that survives scene loads, and they
// print what they would show.
using System;
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	public static GoogleMobileAdsDemoScript mee = new GoogleMobileAdsDemoScript ();

	public void ShowInterstitial ()
	{
		Console.WriteLine ("Interstitial ad");
	}
}

public class gameConfigs : MonoBehaviour
{
	public static gameConfigs mee = new gameConfigs ();
	public static string LEVELCOMPLETE_page = "LevelComplete";

	public void runActions (string page, int count)
	{
		Console.WriteLine ("Ad on " + page + " (" + count + ")");
	}
}
