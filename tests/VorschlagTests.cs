/*
 * Drives the app through Play commands: a typed suggestion must leave the menu with a fade and
 * arrive as one new mail file in the outbox, and two buttons must print OpenURL calls.
 */
using System.IO;
using System.Linq;
using Xunit;

public class VorschlagTests {
	public VorschlagTests () => Host.Start();

	[Fact]
	public void SuggestionIsMailedIntoTheOutbox () {
		Play.Do("wait 2", "click Wortvorschlag", "wait 1");
		Assert.Contains("[FadeOut]", Play.Screen);
		Play.Do("wait 1");
		Assert.Equal("Vorschlag", UnityEngine.Engine.SceneName);
		// Existing names are taken first, so Single below finds exactly the file this suggestion
		// adds; CreateDirectory also makes a missing outbox.
		var before = Directory.CreateDirectory("outbox").GetFiles().Select(f => f.Name).ToList();
		Assert.Equal("True\n", Play.Do("type Regenbogen"));
		string mail = File.ReadAllText(Directory.GetFiles("outbox").Single(f => !before.Contains(Path.GetFileName(f))));
		Assert.Contains("From: app@mail.example\r\nTo: vorschlag@mail.example\r\n", mail);
		Assert.Contains("Subject: Vorschlag\r\n", mail);
		Assert.EndsWith("\r\n\r\nRegenbogen\r\n", mail);
	}

	[Fact]
	public void FacebookOpensTheFacebookPage () {
		Assert.Equal("OpenURL fb://page/123456789012345\n", Play.Do("click Facebook"));
	}

	[Fact]
	public void StoreOpensTheDevelopersStorePage () {
		Assert.Equal("OpenURL https://play.google.com/store/apps/developer?id=Sample+Developer\n", Play.Do("click Store"));
	}
}
