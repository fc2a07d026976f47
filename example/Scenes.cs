// The scenes' builders: each makes the GameObjects that its scene holds, adds the scripts, sets the
// fields that they read and places each object where the scripts' own moves imply.
using UnityEngine;

public static class Scenes {

	static GameObject Place (string name, float x, float y, Transform parent = null) {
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

	public static void Menu () {
		GUITexture fadeOut = Texture("FadeOut", 0.5f, 0.5f);
		GUITexture karte1 = Texture("Karte1", 0.5f, 0.5f);
		GUIText menu = Text("Menu", 0.5f, 0.85f, "Menü");
		GUIText schnell = Text("Schnell", 0.5f, 0.7f, "Schnelles Spiel");
		GUIText team = Text("Team", 0.5f, 0.6f, "Team Spiel");
		GUIText anleitung = Text("Anleitung", 0.5f, 0.5f, "Anleitung");
		GUIText highscore = Text("Highscore", 0.5f, 0.35f, "", karte1.transform);
		highscore.gameObject.AddComponent<Rekord>().Texter = highscore;

		GUITexture karte2 = Texture("Karte2", 2, 0.5f);
		GUIText teamsKarten = Text("TeamsKarten", 2, 0.85f);
		GUIText eins = Text("Eins", 2, 0.7f, "2 Teams");
		GUIText zwei = Text("Zwei", 2, 0.6f, "3 Teams");
		GUIText drei = Text("Drei", 2, 0.5f, "4 Teams");

		GUITexture[] buttons = {
			Texture("Wortvorschlag", 0.1f, 0.16f), Texture("Facebook", 0.3f, 0.16f), Texture("Store", 0.5f, 0.16f),
			Texture("Pokal", 0.7f, 0.16f), Texture("Logo", 0.9f, 0.16f)
		};

		GUITexture overlay = Texture("AnleitungOverlay", 2, 0.5f);
		GUIText titel = Text("Titel", 2, 0.9f, "Anleitung");
		GUIText hilfe = Text("Hilfe", 2, 0.55f);
		GUIText seitenZahl = Text("SeitenZahl", 2, 0.05f);
		GUIText weiter = Text("Weiter", 2, 0.05f);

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
		guide.menuslider1 = slider;
		guide.delayTimer = 0.5f;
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

		HilfeText pages = hilfe.gameObject.AddComponent<HilfeText>();
		pages.anleitungMenu = guide;
		pages.Hilfe = hilfe;
		pages.SeitenZahl = seitenZahl;
		pages.Weiter = weiter;
		weiter.gameObject.AddComponent<BlätterAnleitung>().hilfeText = pages;

		(GUIText option, string tag)[] options = { (schnell, "SchnellesSpiel"), (eins, "Team2"), (zwei, "Team3"), (drei, "Team4") };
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

		ExitApplication exit = menu.gameObject.AddComponent<ExitApplication>();
		exit.anleitungMenu = guide;
		exit.menuSlider = slider;

		WortvorschlagButton vorschlag = buttons[0].gameObject.AddComponent<WortvorschlagButton>();
		vorschlag.FadeOut = fadeOut;
		vorschlag.FadePuffer = 1.5f;
		buttons[1].gameObject.AddComponent<LoadFacebook>();
		buttons[2].gameObject.AddComponent<OpenURL>();
	}

	public static void Words () {
	}

	public static void Teams () {
	}

	public static void Vorschlag () {
	}
}
