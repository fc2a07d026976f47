using UnityEngine;

public class Texts : MonoBehaviour {

	public GUIText[] Word;
	public Words words;
	public SchleierSwitch schleierSwitch;

	private float switchTimer;
	public float timeBuffer;
	public bool switcher;
	private int firstDifficulty;

	void Start () {
		// The upper bound is exclusive, so the first card is easy, medium or hard at random.
		firstDifficulty = Random.Range (0, 3);
		for(int y = 0; y < 5; y++){
			Word[y].text = string.Empty;
		}
	}

	public void NewText (int welchePunkteFrage) {

		for(int y = 0; y < 5; y++){
			Word[y].text = string.Empty;
		}

		words.SwitchWords (welchePunkteFrage);
		schleierSwitch.FarbeÄndern (welchePunkteFrage);

		switchTimer = Time.timeSinceLevelLoad + timeBuffer;
		switcher = true;
	}
	
	// Update is called once per frame
	void Update () {
		//The first NewText() called once because of the 1.3s delay; switchTimer stays 0 until a NewText()
		if(Time.timeSinceLevelLoad > 1.3f && switchTimer == 0){
			NewText(firstDifficulty);
		}

		// Words appear timeBuffer seconds after NewText, leaving time for the colour change.
		if(switcher == true && switchTimer <= Time.timeSinceLevelLoad){
		for(int y = 0; y < 5; y++){
		Word[y].text = words.word[y];
		}
		switcher = false;
		}
	}
}
