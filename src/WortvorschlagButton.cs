/*
 * On click, moves the FadeOut texture in from the right, and Update loads the Vorschlag scene
 * FadePuffer seconds later.
 */
using UnityEngine;

public class WortvorschlagButton : MonoBehaviour {

	public GameObject Wortvorschläge;
	public GUITexture FadeOut;
	public float vorschlagBackBuffer;
	public float timeBuffer;
	public float FadePuffer;
	public GUIText Menu;
	public GUIText Schnell;
	public GUIText Team;
	public GUIText Anleitung;
	public GUIText Hinweis;

	private bool LoadLevel;
	
	// Use this for initialization
	void Start () {
		vorschlagBackBuffer = 1f;
		LoadLevel = false;
		
	}
	
	// Update is called once per frame
	void Update () {

		if(timeBuffer < Time.timeSinceLevelLoad && LoadLevel == true){
			
			Application.LoadLevel("Vorschlag");
			
		}
		
	}
	
	void OnMouseUpAsButton(){

		// Placing it at x 1.5 first makes the MoveBy of -1 end at x 0.5, the centre, wherever it
		// was left. With FadePuffer 1 and a click at 6.0 s, the scene loads after 7.0 s.
		FadeOut.gameObject.transform.position = new Vector3(1.5f, 0.5f, FadeOut.gameObject.transform.position.z);

		iTween.MoveBy(FadeOut.gameObject, iTween.Hash("x", -1, "easeType", "easeInOutExpo", "delay", 0.2));
		timeBuffer = Time.timeSinceLevelLoad + FadePuffer;
		LoadLevel = true;
		
		}


	
}
