/*
 * Checks the Teams scene: the ranking and turn order it shows and the scores it keeps in
 * PlayerPrefs. Some tests play whole turns by clicks through the menu and the Words scene. Others
 * set the stored values a turn leaves and load Teams directly. Each test's constructor calls
 * Host.Start, which clears the stored values.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class TeamsTests {
	public TeamsTests () => Host.Start();

	/// <summary>
	/// Reads each team texture line followed by its score line, in screen order from top to bottom,
	/// e.g. "Rot 2 Grün 1".
	/// </summary>
	static string Teams => string.Join(" ", Regex.Matches(Play.Screen, @"^\[(Grün|Rot|Gelb|Blau)\]\n(\d+)$", RegexOptions.Multiline).Select(m => m.Groups[1] + " " + m.Groups[2]));

	/// <summary>
	/// One turn clicks Bereit, then X and Einfach, then Richtig and Einfach once per point. It then
	/// waits 60 s before clicking Weiter.
	/// </summary>
	static string Turn (int points) {
		string printed = Play.Do("click Bereit", "wait 4", "click X", "wait 1", "click Einfach", "wait 1.5");
		for (int i = 0; i < points; i++)
			printed += Play.Do("click Richtig", "wait 1", "click Einfach", "wait 1.5");
		return printed + Play.Do("wait 60", "click Weiter", "wait 4");
	}

	/// <summary>Loads Teams as the end of a turn does, after the given team's turn with the given points.</summary>
	static string Reload (string team = null, int points = 0) {
		if (team != null)
			PlayerPrefs.SetString("Aktuelles Team", team);
		// The round points are written on every call, so Reload() with no arguments adds 0.
		PlayerPrefs.SetInt("Aktueller Punktestand", points);
		PlayerPrefs.SetInt("TeamSpiel", 1);
		Application.LoadLevel("Teams");
		return Play.Do("wait 2.5");
	}

	[Fact]
	public void NewTeamGameStartsWithGrünAndEveryPlayingTeamAtZero () {
		Play.Do("wait 1", "click Team", "wait 1.5", "click Zwei", "wait 1.6");
		Assert.Equal("Teams", Engine.SceneName);
		Assert.Contains("Runde: 1\nTeam Grün\n", Play.Screen);
		Assert.DoesNotContain("[Bereit]", Play.Screen);
		Play.Do("wait 2.5");
		Assert.Equal("Grün 0 Rot 0 Gelb 0", Teams);
		Assert.Contains("[Bereit]", Play.Screen);
	}

	[Fact]
	public void TurnsAddTheRoundsPointsToTheTeamThatPlayedAndRankTheTeams () {
		Play.Do("wait 1", "click Team", "wait 1.5", "click Eins", "wait 4");
		Turn(1);
		Assert.Equal("Teams", Engine.SceneName);
		Assert.Contains("Runde: 1\nTeam Rot\n", Play.Screen);
		Assert.Equal("Grün 1 Rot 0", Teams);
		Assert.Contains("Interstitial ad", Turn(2));
		Assert.Contains("Runde: 2\nTeam Grün\n", Play.Screen);
		Assert.Equal("Rot 2 Grün 1", Teams);
		// After Bereit and 64 s of waiting, a click on Menü is expected to print exactly one ad
		// and load Menu.
		Play.Do("click Bereit", "wait 64");
		Assert.Equal("Interstitial ad\n", Play.Do("click Menü"));
		Assert.Equal("Menu", Engine.SceneName);
	}

	[Theory]
	[InlineData(2, "Rot Grün Rot Grün Rot Grün", "1 2 2 3 3 4", 2)]
	[InlineData(3, "Rot Gelb Grün Rot Gelb Grün", "1 1 2 2 2 3", 2)]
	[InlineData(4, "Rot Gelb Blau Grün Rot Gelb", "1 1 1 2 2 2", 1)]
	public void TurnsGoRoundThePlayingTeamsAndCountTheRounds (int teams, string order, string rounds, int ads) {
		PlayerPrefs.SetInt("TeamAnzahl", teams);
		PlayerPrefs.SetInt("TeamSpiel", 2);
		// LoadLevel only marks the level as pending; one 0.02 s frame performs the load.
		Application.LoadLevel("Teams");
		Play.Do("wait 0.02");
		string[] seen = new string[6], round = new string[6];
		int adsShown = 0;
		for (int turn = 0; turn < 6; turn++) {
			// Counts the ads printed during each reload's 2.5 s wait.
			adsShown += Regex.Matches(Reload(), "Interstitial ad").Count;
			seen[turn] = Regex.Match(Play.Screen, @"Team (\w+)").Groups[1].Value;
			round[turn] = Regex.Match(Play.Screen, @"Runde: (\d+)").Groups[1].Value;
		}
		Assert.Equal(order, string.Join(" ", seen));
		Assert.Equal(rounds, string.Join(" ", round));
		Assert.Equal(ads, adsShown);
	}

	[Theory]
	[InlineData(2, "Grün 1 Rot 1", "Grün 1 Rot 1")]
	[InlineData(2, "Grün 0 Rot 3", "Rot 3 Grün 0")]
	[InlineData(3, "Grün 5 Rot 5 Gelb 3", "Grün 5 Rot 5 Gelb 3")]
	[InlineData(3, "Grün 1 Rot 3 Gelb 2", "Rot 3 Gelb 2 Grün 1")]
	[InlineData(3, "Grün 2 Rot 1 Gelb 2", "Grün 2 Gelb 2 Rot 1")]
	[InlineData(4, "Grün 2 Rot 2 Gelb 2 Blau 2", "Grün 2 Rot 2 Blau 2 Gelb 2")]
	[InlineData(4, "Grün 1 Rot 2 Gelb 3 Blau 4", "Blau 4 Gelb 3 Rot 2 Grün 1")]
	[InlineData(4, "Grün 3 Rot 1 Gelb 2 Blau 2", "Grün 3 Gelb 2 Blau 2 Rot 1")]
	public void TeamsAreRankedByScoreAndTiesKeepTheTeamTestedFirstHigher (int teams, string scores, string ranking) {
		string[] pairs = scores.Split(' ');
		PlayerPrefs.SetInt("TeamAnzahl", teams);
		for (int i = 0; i < pairs.Length; i += 2)
			PlayerPrefs.SetInt(pairs[i].ToLower() + "Punkt", int.Parse(pairs[i + 1]));
		Reload("Grün");
		Assert.Equal(ranking, Teams);
	}

	[Fact]
	public void RoundPointsGoToThePlayingTeamOnly () {
		PlayerPrefs.SetInt("TeamAnzahl", 4);
		PlayerPrefs.SetInt("grünPunkt", 1);
		PlayerPrefs.SetInt("rotPunkt", 2);
		PlayerPrefs.SetInt("blauPunkt", 3);
		Reload("Gelb", 4);
		Assert.Equal("Gelb 4 Blau 3 Rot 2 Grün 1", Teams);
		// The test expects the round points to be reset once they are added, so the Reload without
		// arguments that follows leaves every score unchanged.
		Assert.Equal(0, PlayerPrefs.GetInt("Aktueller Punktestand"));
		Reload();
		Assert.Equal("Gelb 4 Blau 3 Rot 2 Grün 1", Teams);
	}
}
