/*
 * Marks the current card as guessed and brings the difficulty buttons in from the right.
 * ResetIsRight clears the mark.
 */
using UnityEngine;

public class RightButton : MonoBehaviour {

	public DifficultyButtons difficultyButtons;
	public bool isRight;


	void OnMouseUpAsButton () {
		isRight = true;
		difficultyButtons.DifficultyButtonsRight ();
	}

	public void ResetIsRight () {
		isRight = false;
	}
}
