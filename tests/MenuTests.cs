/*
 * Checks the menu scene through the player's commands. Each test's constructor calls Host.Start,
 * so every test begins on a fresh menu at frame 0 with no stored values. Play.Do runs commands and
 * returns what they printed, Play.Screen reads the current screen, and waits turn seconds into
 * 0.02 s frames.
 */
using UnityEngine;
using Xunit;

public class MenuTests {
	public MenuTests () => Host.Start();

	[Fact]
	public void MenuOpensWithFadeSlidingAwayAndStoredHighScore () {
		Assert.Contains("[FadeOut]", Play.Screen);
		Assert.Contains("Highscore: 0", Play.Screen);
		PlayerPrefs.SetInt("Score", 7);
		// LoadLevel only marks the level as pending. The reload happens at the end of the wait's
		// first frame and builds a new menu, whose high score the test expects to read 7.
		Application.LoadLevel("Menu");
		Play.Do("wait 2");
		Assert.Contains("Highscore: 7", Play.Screen);
		Assert.DoesNotContain("[FadeOut]", Play.Screen);
	}

	[Fact]
	public void TeamMenuSlidesInAndEscapeSlidesItBackOnlyAfterItsDelay () {
		Play.Do("wait 2", "click Team", "wait 1.5");
		Assert.Contains("Team Spiel\n2 Teams\n3 Teams\n[Karte2]\n4 Teams", Play.Screen);
		Assert.DoesNotContain("Schnelles Spiel", Play.Screen);
		// The first Escape comes 1.5 s after the click and must change nothing; only the second, 2
		// s later, closes the card.
		Play.Do("key Escape", "wait 2");
		Assert.Contains("2 Teams", Play.Screen);
		Assert.DoesNotContain("Schnelles Spiel", Play.Screen);
		Play.Do("key Escape", "wait 2");
		Assert.Contains("Schnelles Spiel", Play.Screen);
		Assert.DoesNotContain("2 Teams", Play.Screen);
	}

	[Fact]
	public void GuideTurnsItsPagesAndEscapeClosesIt () {
		Play.Do("wait 2", "click Anleitung", "wait 1.5");
		Assert.DoesNotContain("Weiter", Play.Screen);
		Play.Do("wait 0.5");
		Assert.Contains("Du hast 60 Sekunden Zeit!", Play.Screen);
		Assert.Contains("1/2\nWeiter", Play.Screen);
		Play.Do("click Weiter");
		Assert.Contains("Zurück\n2/2", Play.Screen);
		Assert.Contains("Egal ob richtig oder falsch", Play.Screen);
		Play.Do("click Weiter");
		Assert.Contains("1/2\nWeiter", Play.Screen);
		Play.Do("key Escape", "wait 2");
		Assert.DoesNotContain("1/2", Play.Screen);
		Assert.Contains("Schnelles Spiel", Play.Screen);
	}

	[Fact]
	public void GuideStaysClosedWhileTheTeamCardIsOpen () {
		Play.Do("wait 2", "click Team", "click Anleitung", "wait 2");
		Assert.DoesNotContain("Hilfe", Play.Screen);
		Assert.DoesNotContain("Du hast", Play.Screen);
		Assert.Contains("2 Teams", Play.Screen);
	}

	[Fact]
	public void EscapeQuitsTheBareMenuButNotWhenItClosesTheGuideOrTheTeamCard () {
		Assert.DoesNotContain("Quit", Play.Do("key Escape"));
		Assert.DoesNotContain("Quit", Play.Do("wait 2", "click Anleitung", "wait 2", "key Escape"));
		Assert.DoesNotContain("Quit", Play.Do("wait 2", "click Team", "wait 2", "key Escape"));
		// Application.Quit prints "Quit" and sets Engine.quit; with the bare menu, that line is
		// all the Escape prints.
		Assert.Equal("Quit\n", Play.Do("wait 2", "key Escape"));
		Assert.True(Engine.quit);
	}
}
