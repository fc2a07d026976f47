/*
 * Opens and closes the instructions panel by sliding GUI elements with iTween. A click is accepted
 * only while MenuSlider's submenu is closed. It moves the menu texts and card left off screen,
 * drops the extra buttons down, and brings the overlay, title and help text to the centre. Update
 * later waits for Escape to reverse those moves. HilfeText and ExitApplication read the public
 * flag and time buffers to place the page controls and to hold off quitting.
 */
using UnityEngine;

public class AnleitungMenu : MonoBehaviour {


	public MenuSlider menuSlider;
	public bool anleitungClicked;
	/// <summary>
	/// Time after which Escape may close the panel, set on click to two delay spans ahead.
	/// </summary>
	public float anleitungTimeBuffer;
	public float delayTimer;
	/// <summary>
	/// ExitApplication quits only once this lies in the past, so one Escape press cannot both close
	/// the panel and quit. Starting at 1 blocks quitting in the first second after the level loads.
	/// </summary>
	public float anleitungExitTimeBuffer;

	public GUIText Sek;
	public GUIText Team;
	public GUIText Anleitung;
	public GUIText Hilfe;
	public GUIText Titel;
	public GUIText Menu;

	public GUITexture AnleitungOverlay;
	public GUITexture Karte1;
	public GUITexture SonstigerButton1;
	public GUITexture SonstigerButton2;
	public GUITexture SonstigerButton3;
	public GUITexture SonstigerButton4;
	public GUITexture SonstigerButton5;


	void Start () {

		anleitungClicked = false;
		anleitungExitTimeBuffer = 1f;
	
	}
	
	void OnMouseUpAsButton(){
		if(menuSlider.menuOptionClicked == false){
	
			anleitungClicked = true;
			
			// With delayTimer 0.5 and a click at 3.0 s, the buffer is 4.0 s, so Escape is ignored
			// until the slide-in has had a second.
			anleitungTimeBuffer = Time.timeSinceLevelLoad + delayTimer * 2;
			iTween.MoveTo(SonstigerButton1.gameObject, iTween.Hash("y", -1f, "easeType", "easeInOutExpo", "delay", delayTimer));
			iTween.MoveTo(SonstigerButton2.gameObject, iTween.Hash("y", -1f, "easeType", "easeInOutExpo", "delay", delayTimer));
			iTween.MoveTo(SonstigerButton3.gameObject, iTween.Hash("y", -1f, "easeType", "easeInOutExpo", "delay", delayTimer));
			iTween.MoveTo(SonstigerButton4.gameObject, iTween.Hash("y", -1f, "easeType", "easeInOutExpo", "delay", delayTimer));
			iTween.MoveTo(SonstigerButton5.gameObject, iTween.Hash("y", -1f, "easeType", "easeInOutExpo", "delay", delayTimer));
			iTween.MoveTo(Menu.gameObject, iTween.Hash("x", -2, "easeType", "easeInOutExpo", "delay", delayTimer));
			iTween.MoveTo(Sek.gameObject, iTween.Hash("x", -2, "easeType", "easeInOutExpo", "delay", delayTimer));
			iTween.MoveTo(Team.gameObject, iTween.Hash("x", -2, "easeType", "easeInOutExpo", "delay", delayTimer));
			iTween.MoveTo(Anleitung.gameObject, iTween.Hash("x", -2, "easeType", "easeInOutExpo", "delay", delayTimer));
			iTween.MoveTo(Karte1.gameObject, iTween.Hash("x", -2,  "easeType", "easeInOutExpo", "delay", delayTimer));

			// GUITexture and GUIText positions are in viewport units, so x 0.5 centres these and x
			// -2 or 2 parks items off screen.
			iTween.MoveTo(AnleitungOverlay.gameObject, iTween.Hash("x", .5,"easeType", "easeInOutExpo", "delay", delayTimer));
			iTween.MoveTo(Titel.gameObject, iTween.Hash("x", .5,  "easeType", "easeInOutExpo", "delay", delayTimer));
			iTween.MoveTo(Hilfe.gameObject, iTween.Hash("x", .5,  "easeType", "easeInOutExpo", "delay", delayTimer));
		}
		}
	
	// Update is called once per frame
	void Update () {
		if(anleitungClicked == true && anleitungTimeBuffer < Time.timeSinceLevelLoad){

			// GetKey is true in every frame the key is held, so the exit buffer set below is what
			// keeps the same press from reaching ExitApplication.
			if(Input.GetKey(KeyCode.Escape)){

				anleitungClicked = false;
				anleitungExitTimeBuffer = Time.timeSinceLevelLoad + 1f;


				iTween.MoveTo(AnleitungOverlay.gameObject, iTween.Hash("x", 2,"easeType", "easeInOutExpo", "delay", delayTimer));
				iTween.MoveTo(Titel.gameObject, iTween.Hash("x", 2,  "easeType", "easeInOutExpo", "delay", delayTimer));
				iTween.MoveTo(Hilfe.gameObject, iTween.Hash("x", 2,  "easeType", "easeInOutExpo", "delay", delayTimer));
				iTween.MoveTo(Menu.gameObject, iTween.Hash("x", 0.5, "easeType", "easeInOutExpo", "delay", delayTimer));
				iTween.MoveTo(Karte1.gameObject, iTween.Hash("x", 0.5, "easeType", "easeInOutExpo", "delay", delayTimer));
				iTween.MoveTo(Sek.gameObject, iTween.Hash("x", 0.5, "easeType", "easeInOutExpo", "delay", delayTimer));
				iTween.MoveTo(Team.gameObject, iTween.Hash("x", 0.5, "easeType", "easeInOutExpo", "delay", delayTimer));
				iTween.MoveTo(Anleitung.gameObject, iTween.Hash("x", 0.5, "easeType", "easeInOutExpo", "delay", delayTimer));

				// The buttons rise back 0.5 s after the other elements start moving, so they
				// return once the texts are underway.
				iTween.MoveTo(SonstigerButton1.gameObject, iTween.Hash("y", 0.16f,"easeType", "easeInOutExpo", "delay", delayTimer+0.5f));
				iTween.MoveTo(SonstigerButton2.gameObject, iTween.Hash("y", 0.16f, "easeType", "easeInOutExpo", "delay", delayTimer+0.5f));
				iTween.MoveTo(SonstigerButton3.gameObject, iTween.Hash("y", 0.16f, "easeType", "easeInOutExpo", "delay", delayTimer+0.5f));
				iTween.MoveTo(SonstigerButton4.gameObject, iTween.Hash("y", 0.16f, "easeType", "easeInOutExpo", "delay", delayTimer+0.5f));
				iTween.MoveTo(SonstigerButton5.gameObject, iTween.Hash("y", 0.16f, "easeType", "easeInOutExpo", "delay", delayTimer+0.5f));

			
				}
			}
		
		}
	}
