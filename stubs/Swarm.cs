// Stand-in for the online leaderboard service (Swarm, SwarmLeaderboard). Not the service: scores are kept in
// memory for this run, and showing a board prints it, highest first.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Swarm
{
	public static void init(int appId, string appAuth) { }
}

public static class SwarmLeaderboard
{
	static readonly Dictionary<int, List<float>> boards = new Dictionary<int, List<float>>();

	public static void submitScore(int leaderboardId, float score)
	{
		if (!boards.ContainsKey(leaderboardId)) boards[leaderboardId] = new List<float>();
		boards[leaderboardId].Add(score);
	}

	public static void showLeaderboard(int leaderboardId)
	{
		List<float> scores;
		boards.TryGetValue(leaderboardId, out scores);
		Host.Print("[leaderboard " + leaderboardId + "] " + string.Join(", ", (scores ?? new List<float>()).OrderByDescending(s => s)));
	}
}
