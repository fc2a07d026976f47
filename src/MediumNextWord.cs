/*
 * Handles a click on the medium button. Once the level time reaches clockTimer.nextCheckTime, it
 * scores a card marked by RightButton or else costs time. It then deals a medium card and resets
 * the mark, the next check time and the buttons.
 */
using UnityEngine;

public class MediumNextWord : MonoBehaviour {

	public Texts texts;
	public ClockTimer clockTimer;
	public RightButton rightButton;
	public DifficultyButtons difficultyButtons;
	public GameController gameController;
	public GUIText Zeitverlust;

	void OnMouseUpAsButton () {
		if(clockTimer.nextCheckTime <= Time.timeSinceLevelLoad){
		if(rightButton.isRight == true){
			gameController.AddPoints();
		}

		else if(rightButton.isRight == false){
			clockTimer.LoseTime();
			Zeitverlust.gameObject.transform.position = new Vector3( Zeitverlust.gameObject.transform.position.x, -0.1f, Zeitverlust.gameObject.transform.position.z);
			iTween.MoveFrom(Zeitverlust.gameObject, new Vector3( Zeitverlust.gameObject.transform.position.x, 1.1f, Zeitverlust.gameObject.transform.position.z), 4);
		}

		// Difficulty 1 makes Words deal a medium entry worth 2 points.
		texts.NewText (1);
		rightButton.ResetIsRight ();
		clockTimer.UpdateNextTime ();
		difficultyButtons.DifficultyButtonsHide ();
		}
	}
}
