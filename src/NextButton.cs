/*
 * Clears the card's mark, so the next difficulty choice costs time instead of scoring, and brings
 * in the difficulty buttons.
 */
using UnityEngine;

public class NextButton : MonoBehaviour {

	public ClockTimer clockTimer;
	public DifficultyButtons difficultyButtons;
	public RightButton rightButton;

	void OnMouseUpAsButton () {
		rightButton.ResetIsRight ();
		difficultyButtons.DifficultyButtonsLeft ();
	}
}
