// Stand-in for the leaderboard service (AppAdvisory.social): it keeps the best score reported.
using UnityEngine;

namespace AppAdvisory.social {

	public static class LeaderboardManager {
		static int best;

		public static void ReportScore (int score) {
			Debug.Log ("[leaderboard] report " + score);
			if (score > best) best = score;
		}

		public static void ShowLeaderboardUI () { Debug.Log ("[leaderboard] best " + best); }
	}
}
