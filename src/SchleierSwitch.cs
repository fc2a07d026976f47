/*
 * Tints this sprite by card difficulty after a delay. FarbeÄndern stores the difficulty and a due
 * time ZeitPuffer seconds ahead. Update then applies green, yellow or red once that time passes.
 */
using UnityEngine;

public class SchleierSwitch : MonoBehaviour {

	public float ZeitPuffer;

	private float timeBuffer;
	private int farbe;
	private bool switchIt;
	private bool start;

	void Start () {
		switchIt = false;
		start = true;
	}

	public void FarbeÄndern (int Schwierigkeitsgrad) {
		farbe = Schwierigkeitsgrad;
		timeBuffer = Time.timeSinceLevelLoad + ZeitPuffer;
		switchIt = true;
		start = false;
	}
	
	// Update is called once per frame
	void Update () {
	
		if(timeBuffer <= Time.timeSinceLevelLoad){

			// switchIt makes each change apply once. A value such as 3 from the end of a round
			// leaves the colour unchanged.
			if (farbe == 0 && switchIt == true) {
				gameObject.GetComponent<SpriteRenderer> ().color = Color.green;
				switchIt = false;
			} else if (farbe == 1 && switchIt == true) {
				gameObject.GetComponent<SpriteRenderer> ().color = Color.yellow;
				switchIt = false;
			} else if (farbe == 2 && switchIt == true) {
				gameObject.GetComponent<SpriteRenderer> ().color = Color.red;
				switchIt = false;
			}
		
			else if (start == true) {
				gameObject.GetComponent<SpriteRenderer> ().color = Color.green;
			}
		}
	}
}
