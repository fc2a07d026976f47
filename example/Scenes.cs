// The scenes' builders: each makes the GameObjects that its scene holds, adds the scripts, sets the
// fields that they read and places each object where the scripts' own moves imply.
using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Engine.Load clears the objects, runs one of these builders and only then calls Start. Fields set
/// here after AddComponent are therefore in place before Start, but OnEnable runs inside
/// AddComponent, before any of them is set. Host counts a position as on screen only when x and y
/// lie between 0 and 1, so objects placed at x 2 or below y 0 begin hidden.
/// </summary>
public static class Scenes {

	/// <summary>
	/// The parent is set before the position, so the given values are world coordinates and
	/// Transform keeps only the offset. For example, Highscore at (0.5, 0.35) under Karte1 at (0.5,
	/// 0.5) stores (0, -0.15); in the other order the world values would become the offset.
	/// </summary>
	static GameObject Place (string name, float x, float y, Transform parent = null) {
		// Constructing the object adds it to Engine.objects, whose order is the order Host
		// searches for clicks and the order in which components update.
		var o = new GameObject(name);
		o.transform.parent = parent;
		o.transform.position = new Vector3(x, y, 0);
		return o;
	}

	static GUIText Text (string name, float x, float y, string text = "", Transform parent = null) {
		GUIText label = Place(name, x, y, parent).AddComponent<GUIText>();
		label.text = text;
		return label;
	}

	static GUITexture Texture (string name, float x, float y, Transform parent = null) =>
		Place(name, x, y, parent).AddComponent<GUITexture>();

	/// <summary>
	/// The visible menu sits at x 0.5, the team card and the guide overlay wait at x 2, and the
	/// five bottom buttons share y 0.16.
	/// </summary>
	public static void Menu () {
		GUITexture fadeOut = Texture("FadeOut", 0.5f, 0.5f);
		GUITexture karte1 = Texture("Karte1", 0.5f, 0.5f);
		GUIText menu = Text("Menu", 0.5f, 0.85f, "Menü");
		GUIText schnell = Text("Schnell", 0.5f, 0.7f, "Schnelles Spiel");
		GUIText team = Text("Team", 0.5f, 0.6f, "Team Spiel");
		GUIText anleitung = Text("Anleitung", 0.5f, 0.5f, "Anleitung");
		// Highscore is Karte1's child, so it moves with that card; MenuTests expect it to show
		// "Highscore: N" from the stored "Score" value.
		GUIText highscore = Text("Highscore", 0.5f, 0.35f, "", karte1.transform);
		highscore.gameObject.AddComponent<Rekord>().Texter = highscore;

		GUITexture karte2 = Texture("Karte2", 2, 0.5f);
		GUIText teamsKarten = Text("TeamsKarten", 2, 0.85f);
		GUIText eins = Text("Eins", 2, 0.7f, "2 Teams");
		GUIText zwei = Text("Zwei", 2, 0.6f, "3 Teams");
		GUIText drei = Text("Drei", 2, 0.5f, "4 Teams");

		// Index order matters: indexes 0 to 4 go to the button fields numbered 1 to 5 below, and
		// indexes 0, 1 and 2 also get their own click scripts.
		GUITexture[] buttons = {
			Texture("Wortvorschlag", 0.1f, 0.16f), Texture("Facebook", 0.3f, 0.16f), Texture("Store", 0.5f, 0.16f),
			Texture("Pokal", 0.7f, 0.16f), Texture("Logo", 0.9f, 0.16f)
		};

		GUITexture overlay = Texture("AnleitungOverlay", 2, 0.5f);
		GUIText titel = Text("Titel", 2, 0.9f, "Anleitung");
		GUIText hilfe = Text("Hilfe", 2, 0.55f);
		GUIText seitenZahl = Text("SeitenZahl", 2, 0.05f);
		GUIText weiter = Text("Weiter", 2, 0.05f);

		// Engine.Click calls OnMouseUpAsButton only on the clicked object's components, so each
		// script goes on the object whose clicks it must receive; this one goes on Team.
		MenuSlider slider = team.gameObject.AddComponent<MenuSlider>();
		slider.delayTime = 0.2f;
		slider.startFadeDelay = 0.5f;
		slider.teamOption = team;
		slider.SchnellSpiel = schnell;
		slider.Anleitung = anleitung;
		slider.Menu = menu;
		slider.TeamsKarten = teamsKarten;
		slider.Eins = eins;
		slider.Zwei = zwei;
		slider.Drei = drei;
		slider.Karte1 = karte1;
		slider.Karte2 = karte2;
		slider.FadeOut = fadeOut;

		AnleitungMenu guide = anleitung.gameObject.AddComponent<AnleitungMenu>();
		guide.menuSlider = slider;
		guide.delayTimer = 1f;
		guide.Sek = schnell;
		guide.Team = team;
		guide.Anleitung = anleitung;
		guide.Hilfe = hilfe;
		guide.Titel = titel;
		guide.Menu = menu;
		guide.AnleitungOverlay = overlay;
		guide.Karte1 = karte1;
		guide.SonstigerButton1 = buttons[0];
		guide.SonstigerButton2 = buttons[1];
		guide.SonstigerButton3 = buttons[2];
		guide.SonstigerButton4 = buttons[3];
		guide.SonstigerButton5 = buttons[4];

		// Weiter gets a BlätterAnleitung that points at these pages, so clicks on Weiter reach the
		// page script through that field.
		HilfeText pages = hilfe.gameObject.AddComponent<HilfeText>();
		pages.anleitungMenu = guide;
		pages.Hilfe = hilfe;
		pages.SeitenZahl = seitenZahl;
		pages.Weiter = weiter;
		weiter.gameObject.AddComponent<BlätterAnleitung>().hilfeText = pages;

		(GUIText option, string tag)[] options = { (schnell, "SchnellesSpiel"), (eins, "Team2"), (zwei, "Team3"), (drei, "Team4") };
		// The four start options differ only in their object and tag; each gets its own
		// StarteOption with the same delays and references.
		foreach (var (option, tag) in options) {
			option.gameObject.tag = tag;
			StarteOption start = option.gameObject.AddComponent<StarteOption>();
			start.delayTime = 0.2f;
			start.levelLoadTimer = 1.5f;
			start.Teams = teamsKarten;
			start.T2 = eins;
			start.T3 = zwei;
			start.T4 = drei;
			start.FadeOut = fadeOut;
			start.Karte2 = karte2;
			start.SonstigeButton1 = buttons[0];
			start.SonstigeButton2 = buttons[1];
			start.SonstigeButton3 = buttons[2];
			start.SonstigeButton4 = buttons[3];
			start.SonstigeButton5 = buttons[4];
		}

		// This script sits on the Menu label and holds both the guide and the slider; MenuTests
		// expect Escape to quit only when neither is open.
		ExitApplication exit = menu.gameObject.AddComponent<ExitApplication>();
		exit.anleitungMenu = guide;
		exit.menuSlider = slider;

		WortvorschlagButton vorschlag = buttons[0].gameObject.AddComponent<WortvorschlagButton>();
		vorschlag.FadeOut = fadeOut;
		vorschlag.FadePuffer = 1.5f;
		buttons[1].gameObject.AddComponent<LoadFacebook>();
		buttons[2].gameObject.AddComponent<OpenURL>();
	}

	/// <summary>
	/// The file is read from the executable's directory, not the working directory; a missing file
	/// makes File.ReadAllText throw, and the Words scene fails to build.
	/// </summary>
	static TextAsset List (string file) => new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, file)));

	/// <summary>
	/// The object stays at the origin, which counts as on screen, but with no text, texture or
	/// sprite it prints only its ♪ line while playing.
	/// </summary>
	static AudioSource Sound (string name) => new GameObject(name).AddComponent<AudioSource>();

	/// <summary>
	/// Components update object by object in the order they were added, so each frame the scripts
	/// on Spiel run in the order of the AddComponent calls below.
	/// </summary>
	public static void Words () {
		GUITexture fadeOut = Texture("FadeOut", 0.5f, 0.5f);
		var spiel = new GameObject("Spiel");
		CSVReader reader = spiel.AddComponent<CSVReader>();
		reader.EasyFile = List("Easy.csv");
		reader.MediumFile = List("Medium.csv");
		reader.HardFile = List("Hard.csv");
		// The chained assignment shares one ReadDemo instance among the reader, CheckEqualWords
		// and Words.
		ReadDemo readDemo = reader.readDemo = spiel.AddComponent<ReadDemo>();
		spiel.AddComponent<CheckEqualWords>().readDemo = readDemo;
		Words words = spiel.AddComponent<Words>();
		words.word = new string[5];
		words.readDemo = readDemo;

		GUIText uhr = Text("Uhr", 0.5f, 0.95f);
		GUIText score = Text("Punkte", 0.9f, 0.95f);
		GUITexture duden = Texture("Duden", 0.1f, 0.95f);
		// The SpriteRenderer, white by default, makes Host print Schleier with its color;
		// SchleierSwitch and ButtonRotate also sit on this object.
		GameObject schleier = Place("Schleier", 0.5f, 0.85f);
		schleier.AddComponent<SpriteRenderer>();
		SchleierSwitch schleierSwitch = schleier.AddComponent<SchleierSwitch>();
		schleierSwitch.ZeitPuffer = 0.5f;
		Texts texts = spiel.AddComponent<Texts>();
		texts.Word = new[] {
			Text("Wort", 0.5f, 0.8f), Text("Verboten1", 0.5f, 0.7f), Text("Verboten2", 0.5f, 0.65f),
			Text("Verboten3", 0.5f, 0.6f), Text("Verboten4", 0.5f, 0.55f)
		};
		texts.words = words;
		texts.schleierSwitch = schleierSwitch;
		texts.timeBuffer = 0.5f;
		duden.gameObject.AddComponent<OpenURL>().words = words;

		GameController gameController = spiel.AddComponent<GameController>();
		ClockTimer clockTimer = uhr.gameObject.AddComponent<ClockTimer>();
		clockTimer.timer = uhr;
		clockTimer.startTime = 1.3f;
		clockTimer.loseTime = 5;
		clockTimer.nextClickPuffer = 1;
		clockTimer.gameController = gameController;
		ButtonRotate rotate = schleier.AddComponent<ButtonRotate>();
		rotate.texts = texts;
		rotate.clockTimer = clockTimer;
		rotate.rotationTime = 0.5f;

		ClockAudio clockAudio = Sound("Ticken").gameObject.AddComponent<ClockAudio>();
		clockAudio.clockTimer = clockTimer;
		FastClockSound fastClock = Sound("Schnellticken").gameObject.AddComponent<FastClockSound>();
		fastClock.clockTimer = clockTimer;
		fastClock.clockAudio = clockAudio;
		HornAudio horn = Sound("Hupe").gameObject.AddComponent<HornAudio>();
		horn.clockTimer = clockTimer;
		horn.fastClockSound = fastClock;

		GUIText nächsteKarte = Text("NächsteKarte", 0.5f, 0.45f);
		nächsteKarte.gameObject.AddComponent<NächsteKarteText>().Schrift = nächsteKarte;
		// It is placed at y -0.1, below the screen, so it stays hidden until moved.
		GUIText zeitverlust = Text("Zeitverlust", 0.5f, -0.1f, "-5 Sekunden");
		DifficultyButtons difficulty = spiel.AddComponent<DifficultyButtons>();
		// The three difficulty buttons are built at this hide position, y -0.5. The R and L
		// positions form columns at x 0.75 and 0.25, with rows at y 0.35, 0.27 and 0.19.
		difficulty.hidePosition = new Vector3(0.5f, -0.5f, 0);
		difficulty.easyPositionR = new Vector3(0.75f, 0.35f, 0);
		difficulty.mediumPositionR = new Vector3(0.75f, 0.27f, 0);
		difficulty.hardPositionR = new Vector3(0.75f, 0.19f, 0);
		difficulty.easyPositionL = new Vector3(0.25f, 0.35f, 0);
		difficulty.mediumPositionL = new Vector3(0.25f, 0.27f, 0);
		difficulty.hardPositionL = new Vector3(0.25f, 0.19f, 0);
		GUITexture richtig = Texture("Richtig", 0.8f, 0.08f);
		RightButton rightButton = richtig.gameObject.AddComponent<RightButton>();
		rightButton.difficultyButtons = difficulty;
		NextButton next = Texture("X", 0.2f, 0.08f).gameObject.AddComponent<NextButton>();
		next.clockTimer = clockTimer;
		next.difficultyButtons = difficulty;
		next.rightButton = rightButton;

		// The three difficulty buttons' scripts are alike but share no type.
		void Pick (dynamic pick) {
			// The parameter is dynamic, so these assignments bind at run time: a field that one of
			// the three types lacks throws a RuntimeBinderException while the scene builds, not at
			// compile time.
			pick.texts = texts;
			pick.rightButton = rightButton;
			pick.clockTimer = clockTimer;
			pick.difficultyButtons = difficulty;
			pick.gameController = gameController;
			pick.Zeitverlust = zeitverlust;
		}
		difficulty.Easy = gameController.Easy = Texture("Einfach", 0.5f, -0.5f);
		Pick(difficulty.Easy.gameObject.AddComponent<EasyNextWord>());
		difficulty.Medium = gameController.Medium = Texture("Mittel", 0.5f, -0.5f);
		Pick(difficulty.Medium.gameObject.AddComponent<MediumNextWord>());
		difficulty.Hard = gameController.Hard = Texture("Schwer", 0.5f, -0.5f);
		Pick(difficulty.Hard.gameObject.AddComponent<HardNextWord>());

		// The end overlays: GameController parks them at x 5 and moves the one it shows to the origin.
		Transform team = (gameController.TeamEndOverlay = Place("TeamEndOverlay", 0, 0)).transform;
		// With the overlay at (0, 0), these positions are also the stored offsets, so the texts
		// keep their places when the overlay moves.
		gameController.EndScore1 = Text("EndScore1", 0.5f, 0.6f, "", team);
		gameController.EndScoreText1 = Text("EndScoreText1", 0.5f, 0.5f, "", team);
		// Both overlays hold a texture named Menü, and Host clicks the first one on screen. While
		// both overlays are at the origin, that is the team overlay's.
		Texture("Menü", 0.3f, 0.2f, team).gameObject.AddComponent<WordsEndeMenu>();
		WordsEndeWeiter weiter = Texture("Weiter", 0.7f, 0.2f, team).gameObject.AddComponent<WordsEndeWeiter>();
		weiter.gameController = gameController;
		weiter.levelLoadPuffer = 1.5f;
		Transform schnell = (gameController.SchnellSpielEndOverlay = Place("SchnellSpielEndOverlay", 0, 0)).transform;
		gameController.EndScore2 = Text("EndScore2", 0.5f, 0.6f, "", schnell);
		gameController.EndScoreText2 = Text("EndScoreText2", 0.5f, 0.5f, "", schnell);
		Texture("Menü", 0.3f, 0.2f, schnell).gameObject.AddComponent<WordsEndeMenu>();
		Texture("Nochmal", 0.7f, 0.2f, schnell).gameObject.AddComponent<WordsEndeNochmal>();

		gameController.FadeOut = fadeOut;
		gameController.difficultyButtons = difficulty;
		gameController.clockTimer = clockTimer;
		gameController.Score = score;
		gameController.words = words;
		gameController.texts = texts;
	}

	public static void Teams () {
		GUITexture fadeOut = Texture("FadeOut", 0.5f, 0.5f);
		var holder = new GameObject("Teams");
		TeamText teamText = holder.AddComponent<TeamText>();
		Teams teams = holder.AddComponent<Teams>();
		teamText.teams = teams;
		teamText.Runde = Text("Runde", 0.5f, 0.95f);
		teamText.teamText = Text("Team", 0.5f, 0.88f);
		// Each team's score is a child of its texture, so it follows the team to its slot.
		GUIText Score (GUITexture team) => Text("p" + team.gameObject.name, 2.3f, 0.5f, "", team.transform);
		// Each score sits 0.3 to the right of its team at the same height, and Screen orders equal
		// heights by x, so the team line prints before its score. TeamsTests reads that pair.
		teamText.pBlau = Score(teams.Blau = Texture("Blau", 2, 0.5f));
		teamText.pGrün = Score(teams.Grün = Texture("Grün", 2, 0.5f));
		teamText.pRot = Score(teams.Rot = Texture("Rot", 2, 0.5f));
		teamText.pGelb = Score(teams.Gelb = Texture("Gelb", 2, 0.5f));
		teams.teamText = teamText;
		teams.xpos = 0.4f;
		teams.fadeOutDelay = 0.2f;
		teams.nextTeamDelay = 1;
		teams.FadeOut = fadeOut;
		teams.NextTeam = Texture("Bereit", 1.5f, 0.05f);
		BereitButton bereit = teams.NextTeam.gameObject.AddComponent<BereitButton>();
		bereit.teams = teams;
		bereit.zeitPuffer = 1.5f;
	}

	public static void Vorschlag () {
		Test test = new GameObject("Test").AddComponent<Test>();
		GUIText field = Text("Vorschlag", 0.5f, 0.5f, "Dein Wortvorschlag");
		// Each Vorschlag load replaces the delegate with one bound to this load's field and Test
		// object. The delegate stays set after the scene is left, which is why Host checks the
		// scene name before running it.
		Host.endEdit = text => {
			field.text = text;
			test.StartSending(text);
		};
	}
}
