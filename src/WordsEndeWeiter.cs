/*
 * On click, slides FadeOut by x -1, undoing GameController's slide, and loads the Teams scene
 * levelLoadPuffer seconds later.
 */
using UnityEngine;

public class WordsEndeWeiter : MonoBehaviour {

	public GameController gameController;
	private float levelLoadTimer;
	public float levelLoadPuffer;
	private bool DoLoadLevel;

	void Start () {
		DoLoadLevel = false;
	}


	void OnMouseUpAsButton () {
		
		levelLoadTimer = Time.timeSinceLevelLoad + levelLoadPuffer;
		DoLoadLevel = true;

		iTween.MoveBy (gameController.FadeOut.gameObject, iTween.Hash ("x", -1, "easeType", "easeInOutExpo", "delay", .2));
	}
	
	// Update is called once per frame
	void Update () {

		// levelLoadTimer starts at 0, so DoLoadLevel is what stops the scene from loading before a
		// click.
		if(levelLoadTimer <= Time.timeSinceLevelLoad && DoLoadLevel == true){
		Application.LoadLevel ("Teams");
		}
	}
}
