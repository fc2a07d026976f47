/*
 * Handles a click on a game-mode button, told apart by the object's tag. SchnellesSpiel moves the
 * FadeOut texture to the centre and later loads the Words scene. Team2, Team3 and Team4 store the
 * team count, slide the submenu away and later load Teams. Update performs the load levelLoadTimer
 * seconds after the click.
 */
using UnityEngine;

public class StarteOption : MonoBehaviour {

	public float delayTime;
	public GUIText Teams;
	public GUIText T2;
	public GUIText T3;
	public GUIText T4;
	public GUITexture FadeOut;
	public GUITexture Karte2;
	public GUITexture SonstigeButton1;
	public GUITexture SonstigeButton2;
	public GUITexture SonstigeButton3;
	public GUITexture SonstigeButton4;
	public GUITexture SonstigeButton5;
	public float levelLoadTimer;
	private int levelNr;
	float timeBuffer;
	bool optionClicked;
		

	void Start () {

		levelNr = 0;
		optionClicked = false;
		// levelNr 0 matches neither load branch in Update, and this large buffer also keeps the
		// time test false until a click sets a real one.
		timeBuffer = 10000f;
	}
	

	void OnMouseUpAsButton(){

		
		if(this.gameObject.tag == "SchnellesSpiel"){
			// With levelLoadTimer 1.5 and a click at 4.0 s, the scene loads in the first frame at
			// or after 5.5 s.
			timeBuffer = Time.timeSinceLevelLoad + levelLoadTimer;
			levelNr = 1;
			optionClicked = true;		
			FadeOutMethodeSchnell();
			
		}
		
		if(this.gameObject.tag == "Team2"){
			timeBuffer = Time.timeSinceLevelLoad + levelLoadTimer;
			levelNr = 2;
			optionClicked = true;		
			FadeOutMethodeTeam();
			// TeamText reads this count to choose how many colours to cycle through.
			PlayerPrefs.SetInt("TeamAnzahl", 2);

			}

		if(this.gameObject.tag == "Team3"){
				timeBuffer = Time.timeSinceLevelLoad + levelLoadTimer;
			optionClicked = true;
				levelNr = 2;
			FadeOutMethodeTeam();
			PlayerPrefs.SetInt("TeamAnzahl", 3);

			}
		
		if(this.gameObject.tag == "Team4"){
				timeBuffer = Time.timeSinceLevelLoad + levelLoadTimer;
			optionClicked = true;
				levelNr = 2;
			FadeOutMethodeTeam();
			PlayerPrefs.SetInt("TeamAnzahl", 4);
			}
		}
	
	void Update () {
		// From the click on, each frame resets the saved score and sets TeamSpiel to 2, which
		// TeamText treats as a fresh game starting with Grün.
		if(optionClicked == true){


			PlayerPrefs.SetInt("Aktueller Punktestand", 0);
			PlayerPrefs.SetInt("TeamSpiel", 2);

				}
		if(levelNr == 1 && timeBuffer <= Time.timeSinceLevelLoad){
			
			
			
			Application.LoadLevel("Words");
		}else if(levelNr == 2 && timeBuffer <= Time.timeSinceLevelLoad){
			
			Application.LoadLevel("Teams");  
			
			
		}
		}
	
	private void FadeOutMethodeSchnell(){
		
		
		iTween.MoveTo(FadeOut.gameObject, iTween.Hash("x", 0.5, "easeType", "easeInOutExpo", "delay", delayTime));
		
	}

	private void FadeOutMethodeTeam( ){

		iTween.MoveTo(Karte2.gameObject, iTween.Hash("x", -2, "easeType", "easeInOutExpo", "delay", delayTime));
		iTween.MoveTo(Teams.gameObject, iTween.Hash("x", -2, "easeType", "easeInOutExpo", "delay", delayTime));
		iTween.MoveTo(T2.gameObject, iTween.Hash("x", -2, "easeType", "easeInOutExpo", "delay", delayTime));
		iTween.MoveTo(T3.gameObject, iTween.Hash("x", -2, "easeType", "easeInOutExpo", "delay", delayTime));
		iTween.MoveTo(T4.gameObject, iTween.Hash("x", -2, "easeType", "easeInOutExpo", "delay", delayTime));
		iTween.MoveTo(SonstigeButton1.gameObject, iTween.Hash("y", -2, "easeType", "easeInOutExpo", "delay", delayTime));
		iTween.MoveTo(SonstigeButton2.gameObject, iTween.Hash("y", -2, "easeType", "easeInOutExpo", "delay", delayTime));
		iTween.MoveTo(SonstigeButton3.gameObject, iTween.Hash("y", -2, "easeType", "easeInOutExpo", "delay", delayTime));
		iTween.MoveTo(SonstigeButton4.gameObject, iTween.Hash("y", -2, "easeType", "easeInOutExpo", "delay", delayTime));
		iTween.MoveTo(SonstigeButton5.gameObject, iTween.Hash("y", -2, "easeType", "easeInOutExpo", "delay", delayTime));
				
		}
}
