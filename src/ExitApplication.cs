/*
 * Quits on Escape only when the guide panel and mode submenu are both closed and each one's exit
 * buffer has passed, so an Escape that closes either does not also quit.
 */
using UnityEngine;

public class ExitApplication : MonoBehaviour {

	public WortvorschlagButton wortVorschlag;
	public AnleitungMenu anleitungMenu;
	public MenuSlider menuSlider;
	// Update is called once per frame

	void Update () {
		if (Input.GetKey (KeyCode.Escape) && anleitungMenu.anleitungClicked == false 
		    && menuSlider.menuOptionClicked == false && anleitungMenu.anleitungExitTimeBuffer < Time.timeSinceLevelLoad
		    && menuSlider.menuSliderExitTimeBuffer < Time.timeSinceLevelLoad) {
			
			Application.Quit ();
			
				}
	
		
		}

}
