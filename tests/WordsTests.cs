/*
 * Plays quick rounds through Play commands and reads the printed screen to check draws, scoring,
 * skips, the clock and its sounds, the round end, the high score and the end buttons; helpers read
 * the card and its points from the lines around the veil line. Later tests build the CSV
 * components from inline text to check version and duplicate logging, the splitter's grid and the
 * rows a draw yields.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class WordsTests {
	public WordsTests () => Host.Start();

	static readonly string[] Colours = { "green", "yellow", "red" };
	/// <summary>
	/// Split on '\n' only, so each entry is one raw CSV row.
	/// </summary>
	static readonly string[][] Lists = new[] { "Easy.csv", "Medium.csv", "Hard.csv" }
		.Select(f => File.ReadAllText(Path.Combine(AppContext.BaseDirectory, f)).Split('\n')).ToArray();

	static string[] Lines => Play.Screen.Split('\n');
	static int Veil => Array.FindIndex(Lines, l => l.StartsWith("[Schleier"));
	/// <summary>
	/// The five lines after the veil, joined with commas to take the shape of one CSV row in Lists.
	/// </summary>
	static string Card => string.Join(",", Lines[(Veil + 1)..(Veil + 6)]);
	/// <summary>The points of the card on screen: 1 under a green veil, 2 under yellow, 3 under red.</summary>
	static int CardPoints => Array.IndexOf(Colours, Lines[Veil][10..^1]) + 1;
	static string Score => Lines[3];

	/// <summary>
	/// 3.5 s covers the 1.5 s until the Words scene loads and the 1.8 s until its first card shows.
	/// </summary>
	static string StartQuickGame () => Play.Do("wait 1", "click Schnell", "wait 3.5");

	[Fact]
	public void QuickGameStartsWithACardFromOneListUnderItsColour () {
		Play.Do("wait 1", "click Schnell");
		Assert.Equal(2, PlayerPrefs.GetInt("TeamSpiel"));
		Assert.Equal("Menu", Engine.SceneName);
		string printed = Play.Do("wait 1.5");
		// No "Equals" line means the shipped lists hold no duplicate words.
		Assert.Contains("EasyVersion1\nMediumVersion1\nHardVersion1\n", printed);
		Assert.DoesNotContain("Equals", printed);
		Assert.Equal("Words", Engine.SceneName);
		Assert.Contains("1 : 00\n0\n", Play.Screen);
		// The card is drawn once, 1.3 s in, and shows half a second later.
		string lookedUp = Play.Do("wait 1.34", "click Duden", "wait 0.48");
		int list = CardPoints - 1;
		Assert.Contains(Card, Lists[list]);
		Assert.Equal("OpenURL http://www.duden.de/suchen/dudenonline/" + Lines[Veil + 1] + "\n", lookedUp);
		Assert.Contains("0 : 59\n", Play.Screen);
	}

	[Fact]
	public void RightAnswerScoresTheCardJustExplainedAndDrawsTheChosenDifficultyOnce () {
		StartQuickGame();
		int points = CardPoints;
		Assert.DoesNotContain("[Schwer]", Play.Screen);
		Play.Do("click Richtig", "wait 1");
		Assert.Contains("[Einfach]", Play.Screen);
		// The second click must not draw again: the next card is hard and the choice buttons are
		// gone.
		Play.Do("click Schwer", "click Schwer", "wait 1");
		Assert.Equal(points.ToString(), Score);
		Assert.Equal(3, CardPoints);
		Assert.Contains(Card, Lists[2]);
		Assert.DoesNotContain("[Einfach]", Play.Screen);
	}

	[Fact]
	public void SkipAddsNothingAndCostsTime () {
		StartQuickGame();
		Play.Do("click X", "wait 1");
		Assert.Contains("[Einfach]\n[Mittel]\n[Schwer]\n[X]", Play.Screen);
		Assert.Contains("0 : 58\n", Play.Screen);
		Play.Do("click Mittel", "wait 2");
		Assert.Equal("0", Score);
		// From 0 : 58, two seconds bring 0 : 56, and the five-second skip penalty gives 0 : 51.
		Assert.Contains("0 : 51\n", Play.Screen);
		Assert.Contains("-5 Sekunden", Play.Screen);
		Assert.Equal(2, CardPoints);
	}

	[Fact]
	public void ClockCountsDownWithTickingThenFastClockThenHorn () {
		StartQuickGame();
		Assert.Contains("♪ Ticken", Play.Screen);
		Play.Do("wait 50");
		Assert.Contains("0 : 09\n", Play.Screen);
		Assert.EndsWith("♪ Schnellticken\n", Play.Screen);
		Play.Do("wait 2");
		Assert.Contains("0 : 07\n", Play.Screen);
		Play.Do("wait 8");
		Assert.EndsWith("♪ Hupe\n", Play.Screen);

		// Restarted inside the test; with Sound set to 2, a full round prints no ♪ line.
		Host.Start();
		PlayerPrefs.SetInt("Sound", 2);
		StartQuickGame();
		Play.Do("wait 60");
		Assert.DoesNotContain("♪", Play.Screen);
	}

	[Fact]
	public void RoundEndsWithTheScoreAndStoresABeatenHighScore () {
		StartQuickGame();
		Play.Do("click X", "wait 1", "click Einfach", "wait 1", "click Richtig", "wait 1", "click Mittel", "wait 60");
		// The end screen keeps the medium card's veil colour and uses the singular Punkt! for one
		// point.
		Assert.Contains("[Schleier yellow]\n1\nPunkt!\n", Play.Screen);
		Assert.Equal(1, PlayerPrefs.GetInt("Score"));
		Play.Do("click Menü", "wait 2");
		Assert.Contains("Highscore: 1", Play.Screen);

		Host.Start();
		// A stored 5 must survive a round ending at 0, so only a beaten high score is written.
		PlayerPrefs.SetInt("Score", 5);
		StartQuickGame();
		Play.Do("wait 60");
		Assert.Contains("0\nPunkte!\n", Play.Screen);
		Assert.Equal(5, PlayerPrefs.GetInt("Score"));
	}

	[Fact]
	public void EndButtonsPlayAgainOrReturnToTheMenuWithAnAd () {
		StartQuickGame();
		Play.Do("click Richtig", "wait 1", "click Einfach", "wait 61", "click Nochmal", "wait 1");
		Assert.Equal("Words", Engine.SceneName);
		Assert.Equal("0", Score);
		Assert.Contains("1 : 00", Play.Screen);
		Play.Do("wait 61");
		Assert.Equal("Interstitial ad\n", Play.Do("click Menü"));
		Assert.Equal("Menu", Engine.SceneName);
	}

	[Fact]
	public void DudenLooksUpTheCardsWord () {
		StartQuickGame();
		string word = Lines[Veil + 1];
		Assert.Equal("OpenURL http://www.duden.de/suchen/dudenonline/" + word + "\n", Play.Do("click Duden"));
	}

	static ReadDemo Read (string easy, string medium, string hard) {
		var o = new GameObject("Listen");
		CSVReader reader = o.AddComponent<CSVReader>();
		reader.EasyFile = new TextAsset(easy);
		reader.MediumFile = new TextAsset(medium);
		reader.HardFile = new TextAsset(hard);
		reader.readDemo = o.AddComponent<ReadDemo>();
		// CheckEqualWords reads the same ReadDemo that CSVReader fills; callers wait briefly so
		// both run.
		o.AddComponent<CheckEqualWords>().readDemo = reader.readDemo;
		return reader.readDemo;
	}

	[Fact]
	public void DuplicateCheckLogsWordsStandingTwiceWithinAndAcrossLists () {
		Read("Version,1\nHund,a,b,c,d\nKatze,a,b,c,d\nHund,e,f,g,h", "Version,2\nKatze,a,b,c,d\nMaus,a,b,c,d", "Version,3\nMaus,a,b,c,d\nBaum,a,b,c,d");
		string printed = Play.Do("wait 0.02");
		// Row numbers count from the Version row as 0; Baum stands only once, so it is not
		// reported.
		Assert.Equal("EasyVersion1\nMediumVersion2\nHardVersion3\n" +
			"EasyEqualsEasy 1 -> 3 = Hund\nEasyEqualsMedium 2 -> 1 = Katze\nMediumEqualsHard 2 -> 1 = Maus\n", printed);
	}

	[Fact]
	public void SplitCsvFileReadsQuotedCommasAndCarriageReturnsIntoAGridOneLargerEachWay () {
		// The carriage return is dropped from the row's last field, and the grid is indexed
		// [column, row].
		Assert.Equal("1", CSVReader.SplitCSVFile("Version,1\r\nc")[1, 0]);
		string[,] grid = CSVReader.SplitCSVFile("Version,1\n\"Ja, klar\",b\nc");
		// Three rows of at most two fields give a 3 × 4 grid; quotes are removed and the short
		// last row leaves null.
		Assert.Equal(new[] { 3, 4 }, new[] { grid.GetLength(0), grid.GetLength(1) });
		Assert.Equal("Ja, klar", grid[0, 1]);
		Assert.Equal("b", grid[1, 1]);
		Assert.Equal("c", grid[0, 2]);
		Assert.Null(grid[1, 2]);
	}

	[Fact]
	public void CardDrawTakesEveryCardButNeverTheVersionLine () {
		var words = new GameObject("Karte").AddComponent<Words>();
		words.word = new string[5];
		words.readDemo = Read("Version,1\nA,a,a,a,a\nB,b,b,b,b", "Version,1\nC,c,c,c,c", "Version,1\nD,d,d,d,d");
		Play.Do("wait 0.02");
		// A hundred draws from list 0 must yield both easy cards and never the Version row.
		var drawn = Enumerable.Range(0, 100).Select(_ => { words.SwitchWords(0); return words.word[0]; }).Distinct();
		Assert.Equal(new[] { "A", "B" }, drawn.OrderBy(w => w));
	}
}
