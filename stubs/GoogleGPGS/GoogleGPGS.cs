// Stand-in for the Google Play Games leaderboard service (a sign-in service, not rebuilt): it keeps the best
// score submitted to each board and writes a board when asked to show it.
using System;
using System.Collections.Generic;

public class GoogleGPGS {
	static GoogleGPGS instance;
	readonly Dictionary<string, long> best = new Dictionary<string, long>();

	public static GoogleGPGS Instance () {
		if (instance == null) {
			instance = new GoogleGPGS();
		}
		return instance;
	}

	public void SubmitScore (string leaderboardId, long score) {
		long kept;
		if (!best.TryGetValue(leaderboardId, out kept) || score > kept) {
			best[leaderboardId] = score;
		}
	}

	public void ShowLeaderboard (string leaderboardId) {
		long kept;
		best.TryGetValue(leaderboardId, out kept);
		Console.WriteLine("Leaderboard " + leaderboardId + ": best " + kept);
	}
}
