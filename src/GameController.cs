/*
 * Keeps the running score and handles the end of a round. Start moves both end overlays to x 5,
 * hides the difficulty buttons and slides FadeOut aside. AddPoints adds the current card's value
 * from Words. EndCalculations stops the clock, blanks the words and saves the score and the high
 * score to PlayerPrefs. It then moves the overlay chosen by the TeamSpiel preference to the
 * origin.
 */
using UnityEngine;

public class GameController : MonoBehaviour {

	public GameObject TeamEndOverlay;
	public GameObject SchnellSpielEndOverlay;
	public GUITexture Easy;
	public GUITexture Medium;
	public GUITexture Hard;
	public GUITexture FadeOut;
	public DifficultyButtons difficultyButtons;
	public ClockTimer clockTimer;
	public GUIText Score;
	public GUIText EndScore1;
	public GUIText EndScore2;
	public GUIText EndScoreText1;
	public GUIText EndScoreText2;
	public Words words;
	public Texts texts;

	private int punkte;



	void Start () {
		TeamEndOverlay.transform.position = new Vector3(5,0,0);
		SchnellSpielEndOverlay.transform.position = new Vector3(5,0,0);
		punkte = 0;

		Score.text = string.Empty + punkte;
		Easy.gameObject.transform.position = difficultyButtons.hidePosition;
		Medium.gameObject.transform.position = difficultyButtons.hidePosition;
		Hard.gameObject.transform.position = difficultyButtons.hidePosition;

		iTween.MoveBy (FadeOut.gameObject, iTween.Hash ("x", 1, "easeType", "easeInOutExpo", "delay", .2));
	}

	public void AddPoints () {
		// words.punkte holds 1, 2 or 3 for the card last dealt by SwitchWords, so this must run
		// before the next card is dealt.
		punkte = punkte + words.punkte;
		Score.text = string.Empty + punkte;
	}

	public void EndCalculations () {
		Score.text = string.Empty;
		clockTimer.End ();
		texts.NewText (3);

		PlayerPrefs.SetInt ("Aktueller Punktestand", punkte);
		// "Score" keeps the best result and is overwritten only when this round beats it.
		if(PlayerPrefs.GetInt("Score") < punkte){
			PlayerPrefs.SetInt ("Score", punkte);}

		if(PlayerPrefs.GetInt ("TeamSpiel") == 1){
			EndScore1.text = string.Empty + punkte;
			if(punkte == 1){
				EndScoreText1.text = "Punkt!";
			}
			else{
				EndScoreText1.text = "Punkte!";		
			}
			TeamEndOverlay.transform.position = new Vector3(0, 0, 0);
		}

		else if(PlayerPrefs.GetInt ("TeamSpiel") == 2){
			EndScore2.text = string.Empty + punkte;
			if(punkte == 1){
				EndScoreText2.text = "Punkt!";
			}
			else{
				EndScoreText2.text = "Punkte!";
			}
			SchnellSpielEndOverlay.transform.position = new Vector3(0, 0, 0);
		}
	}

	public void StopAudio(){
		audio.Stop ();
	}
}
