/*
 * Restarts the round by reloading the current scene.
 */
using UnityEngine;

public class WordsEndeNochmal : MonoBehaviour {

	void OnMouseUpAsButton () {
		Application.LoadLevel (Application.loadedLevel);
	}
}
