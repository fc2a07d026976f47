/*
 * On click, slides the main menu out and the team-count submenu in with iTween moves that share
 * one delay, and slides them back on Escape. While the submenu is out, menuOptionClicked keeps
 * AnleitungMenu from opening the guide. After Escape closes it, menuSliderExitTimeBuffer holds off
 * ExitApplication for a second. Start also moves the FadeOut texture off screen after
 * startFadeDelay.
 */
using UnityEngine;

public class MenuSlider : MonoBehaviour {

	/// <summary>
	/// Time after which Escape may close the submenu, set 1.6 s past the click.
	/// </summary>
	private float menuSliderTimeBuffer;
	public bool menuOptionClicked;
	public float menuSliderExitTimeBuffer;
	public float delayTime;
	public float startFadeDelay;

	public GUIText teamOption;
	public GUIText SchnellSpiel;
	public GUIText Anleitung;
	public GUIText Menu;
	public GUIText TeamsKarten;
	public GUIText Eins;
	public GUIText Zwei;
	public GUIText Drei;
	
	public GUITexture Karte1;
	public GUITexture Karte2;
	public GUITexture FadeOut;



	void Start () {
		iTween.MoveTo(FadeOut.gameObject, iTween.Hash("x", -2, "easeType", "easeInOutExpo", "delay", startFadeDelay));
				menuOptionClicked = false;
		// A value of 1 keeps ExitApplication from quitting in the first second after the level
		// loads.
		menuSliderExitTimeBuffer = 1;
	}
	
	void OnMouseUpAsButton(){


			menuOptionClicked = true;
		
		menuSliderTimeBuffer = Time.timeSinceLevelLoad + 1.6F;

			iTween.MoveTo(Karte1.gameObject, iTween.Hash("x", -2,"easeType", "easeInOutExpo", "delay", delayTime));
			iTween.MoveTo(Menu.gameObject, iTween.Hash("x", -2, "easeType", "easeInOutExpo", "delay", delayTime));
			iTween.MoveTo(teamOption.gameObject, iTween.Hash("x", -2, "easeType", "easeInOutExpo", "delay", delayTime));
			iTween.MoveTo(SchnellSpiel.gameObject, iTween.Hash("x", -2, "easeType", "easeInOutExpo", "delay", delayTime));
			iTween.MoveTo(Anleitung.gameObject, iTween.Hash("x", -2, "easeType", "easeInOutExpo", "delay", delayTime));
			
			
			
			// Copies the clicked option's label onto the submenu heading before it slides in.
			TeamsKarten.text = teamOption.text;
			
			iTween.MoveTo(Karte2.gameObject, iTween.Hash("x", 0.5, "easeType", "easeInOutExpo", "delay", delayTime));
			iTween.MoveTo(TeamsKarten.gameObject, iTween.Hash("x", 0.5, "easeType", "easeInOutExpo", "delay", delayTime));
			iTween.MoveTo(Eins.gameObject, iTween.Hash("x", 0.5, "easeType", "easeInOutExpo", "delay", delayTime));
			iTween.MoveTo(Zwei.gameObject, iTween.Hash("x", 0.5, "easeType", "easeInOutExpo", "delay", delayTime));
			iTween.MoveTo(Drei.gameObject, iTween.Hash("x", 0.5, "easeType", "easeInOutExpo", "delay", delayTime));


	}
	
	// Update is called once per frame
	void Update () {
	
		// A click at 2.0 s gives a buffer of 3.6 s, so Escape held before then does nothing and
		// the slide-in is not reversed midway.
		if(menuOptionClicked == true && menuSliderTimeBuffer <  Time.timeSinceLevelLoad){



			if(Input.GetKey(KeyCode.Escape)){

				// Set before anything moves, so that ExitApplication, seeing the same held key,
				// waits one more second before it may quit.
				menuSliderExitTimeBuffer = Time.timeSinceLevelLoad + 1;
				menuOptionClicked = false;
				iTween.MoveTo(Karte2.gameObject, iTween.Hash("x", 2,"easeType", "easeInOutExpo", "delay", delayTime));
				iTween.MoveTo(TeamsKarten.gameObject, iTween.Hash("x", 2,  "easeType", "easeInOutExpo", "delay", delayTime));
				iTween.MoveTo(Eins.gameObject, iTween.Hash("x", 2,  "easeType", "easeInOutExpo", "delay", delayTime));
				iTween.MoveTo(Zwei.gameObject, iTween.Hash("x", 2,  "easeType", "easeInOutExpo", "delay", delayTime));
				iTween.MoveTo(Drei.gameObject, iTween.Hash("x", 2,  "easeType", "easeInOutExpo", "delay", delayTime));


				iTween.MoveTo(Karte1.gameObject, iTween.Hash("x", 0.5, "easeType", "easeInOutExpo", "delay", delayTime));
				iTween.MoveTo(Menu.gameObject, iTween.Hash("x", 0.5, "easeType", "easeInOutExpo", "delay", delayTime));
				iTween.MoveTo(teamOption.gameObject, iTween.Hash("x", 0.5, "easeType", "easeInOutExpo", "delay", delayTime));
				iTween.MoveTo(SchnellSpiel.gameObject, iTween.Hash("x", 0.5, "easeType", "easeInOutExpo", "delay", delayTime));
				iTween.MoveTo(Anleitung.gameObject, iTween.Hash("x", 0.5, "easeType", "easeInOutExpo", "delay", delayTime));



				}

			}
		}
	}
