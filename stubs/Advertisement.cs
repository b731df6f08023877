// Stand-in for the Unity Ads service (UnityEngine.Advertisements): no ad network here. After
// Initialize every placement is ready, and Show reports Finished at once.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isInitialized { get; private set; }

		public static void Initialize (string gameId, bool testMode)
		{
			isInitialized = true;
		}

		public static bool IsReady ()
		{
			return isInitialized;
		}

		public static bool IsReady (string placementId)
		{
			return isInitialized;
		}

		public static void Show (string placementId, ShowOptions options)
		{
			Console.WriteLine ("Unity Ads shows " + placementId);
			options.resultCallback (isInitialized ? ShowResult.Finished : ShowResult.Failed);
		}
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public enum ShowResult
	{
		Failed,
		Finished
	}
}
