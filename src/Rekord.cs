/*
 * Shows the stored high score, which is 0 until a round has saved one.
 */
using UnityEngine;

public class Rekord : MonoBehaviour {

	public GUIText Texter;

	void Start () {
		Texter.text = "Highscore: " + PlayerPrefs.GetInt ("Score");
	}
}
