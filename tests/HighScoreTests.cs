/*
 * End-to-end checks of the two high-score scenes, driven by clicks, typed answers and frame steps.
 * The checks cover a race score entering the ten-place table that PlayerPrefs keeps under
 * leaderboard1 to leaderboard10 and leaderboardScore1 to leaderboardScore10. They also cover
 * clearing after a confirm, the table's buttons, and name entry with its defaults. HighScore2
 * reads the static TimerControlScript.score and HighScoreStore1.playerName, so these are set
 * before that scene starts. Most tests read the saved keys back to see where an entry landed.
 */
using UnityEngine;
using Xunit;

public class HighScoreTests : Play
{
	/// <summary>Saves a full table: N1 with 1000 down to N10 with 100.</summary>
	static void FullTable()
	{
		for (int i = 1; i <= 10; i++)
		{
			PlayerPrefs.SetString("leaderboard" + i, "N" + i);
			PlayerPrefs.SetInt("leaderboardScore" + i, 1100 - 100 * i);
		}
	}

	/// <summary>Opens the table as a finished race with this score and name would.</summary>
	static string Table(float score, string name)
	{
		// Both statics must be set before the scene starts; the extra frame lets the table update
		// before its output is checked.
		TimerControlScript.score = score;
		HighScoreStore1.playerName = name;
		return Start("HighScore2") + Do("frames 1");
	}

	[Fact]
	public void RaceScoreEntersTheTableWithTheTypedNameIsSavedAndSentToTheBoard()
	{
		GameOver();
		// The table shows and saves the score as a whole number, so the checks compare against the
		// int form.
		int score = (int)TimerControlScript.score;
		Do("click 400 515");
		string shown = Do("answer Zoe", "frames 1");
		Assert.Contains("label 1. Zoe\n", shown);
		Assert.Contains("label " + score + "\n", shown);
		Assert.Equal("Zoe", PlayerPrefs.GetString("leaderboard1"));
		Assert.Equal(score, PlayerPrefs.GetInt("leaderboardScore1"));
		string board = Do("click 770 370");
		Assert.Contains("[leaderboard 7013] ", board);
		// The board is sent the full score, not the whole number saved in the table.
		Assert.Contains(TimerControlScript.score.ToString(), board);
	}

	[Fact]
	public void ClearAsksThenEmptiesTheTableAndCancelKeepsIt()
	{
		FullTable();
		Table(50, "Low");
		Assert.Contains("[alert] Clear Scores", Do("click 250 530"));
		Do("answer Cancel");
		Assert.Equal("N1", PlayerPrefs.GetString("leaderboard1"));
		Do("click 250 530");
		string shown = Do("answer Clear", "frames 1");
		Assert.False(PlayerPrefs.HasKey("leaderboard1"));
		Assert.False(PlayerPrefs.HasKey("leaderboardScore10"));
		Assert.Contains("label 1.\n      2.", shown);
		Assert.DoesNotContain("N1", shown);
	}

	[Fact]
	public void TableButtonsGoToTheMenuRaceAgainAndShowTheBoard()
	{
		Table(10, "Ann");
		string shown = Do("click 780 530");
		Assert.Contains("[ad] pause_menu", shown);
		Assert.Contains("Loaded scene showlogo", shown);
		Table(10, "Ann");
		Assert.Contains("[leaderboard 7013]", Do("click 770 370"));
		shown = Do("click 500 530");
		Assert.Contains("[progress] Loading...", shown);
		Assert.StartsWith("scene mainScene", shown);
	}

	[Fact]
	public void NameEntryTakesTheKeyboardNameThenOpensTheTable()
	{
		Start("HighScore");
		Assert.Contains("[keyboard] open", Do("frames 1"));
		Assert.StartsWith("scene HighScore2", Do("type Ann"));
		Assert.Equal("Ann", HighScoreStore1.playerName);
		// Empty input is saved as Unknown, and eleven letters keep the first ten followed by three
		// dots.
		foreach ((string typed, string kept) in new[] { ("", "Unknown"), ("Abcdefghijk", "Abcdefghij...") })
		{
			Start("HighScore");
			Do("frames 1", "type " + typed);
			Assert.Equal(kept, HighScoreStore1.playerName);
		}
	}

	[Fact]
	public void TieRanksAboveTheOlderEqualScoreAndTheTenthDropsOff()
	{
		FullTable();
		// FullTable gives rank 6 a score of 1100 − 600 = 500, equal to the new score. The new
		// entry takes slot 6, N5 stays fifth, N6 to N9 move down one, and N10 with 100 falls off.
		Table(500, "New");
		Assert.Equal("N5", PlayerPrefs.GetString("leaderboard5"));
		Assert.Equal("New", PlayerPrefs.GetString("leaderboard6"));
		Assert.Equal(500, PlayerPrefs.GetInt("leaderboardScore6"));
		Assert.Equal("N6", PlayerPrefs.GetString("leaderboard7"));
		Assert.Equal("N9", PlayerPrefs.GetString("leaderboard10"));
		Assert.Equal(200, PlayerPrefs.GetInt("leaderboardScore10"));
	}

	[Fact]
	public void ScoreBelowAllTenEntersNowhere()
	{
		FullTable();
		// 99.9 is below N10's 100, so the saved table stays exactly as FullTable wrote it.
		string shown = Table(99.9f, "Low");
		Assert.DoesNotContain("Low", shown);
		Assert.Equal("N10", PlayerPrefs.GetString("leaderboard10"));
		Assert.Equal(100, PlayerPrefs.GetInt("leaderboardScore10"));
	}
}
