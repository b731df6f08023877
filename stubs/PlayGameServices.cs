// Stand-in for the Play Games sign-in and leaderboard service (Prime31's PlayGameServices) and the
// game's GSConfig: no service here. Submitted scores are kept in memory.
using System;
using System.Collections.Generic;

namespace Prime31
{
	public static class PlayGameServices
	{
		/// <summary>The last score submitted to each leaderboard.</summary>
		public static readonly Dictionary<string, long> scores = new Dictionary<string, long> ();

		public static void submitScore (string leaderboardId, long score, string scoreTag)
		{
			scores [leaderboardId] = score;
			Console.WriteLine ("Leaderboard " + leaderboardId + " gets " + score);
		}
	}
}

public static class GSConfig
{
	public static string LeaderBoardID = "leaderboard";

	public static void checkAchievments ()
	{
	}
}
