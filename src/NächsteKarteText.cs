/*
 * Sets the German prompt asking the player to pick the difficulty of the next card.
 */
using UnityEngine;

public class NächsteKarteText : MonoBehaviour {

	public GUIText Schrift;

	void Start () {
		Schrift.text = "Wähle die Schwierigkeit\n der nächsten Karte aus!";
	}

}
