using UnityEngine;

public class BereitButton : MonoBehaviour {

	public float zeitPuffer;
	float loadTimer;

	bool isPressed;
	bool isMoving;

	public Teams teams;
	void Start () {
		isPressed = false;
	
	}
	
	void OnMouseUpAsButton(){

		// TeamSpiel 1 makes TeamText advance to the next team instead of resetting to Grün.
		PlayerPrefs.SetInt("TeamSpiel", 1);
		loadTimer = Time.timeSinceLevelLoad + zeitPuffer;

		isPressed = true;

	}
	void Update(){
		if(isPressed==true && isMoving==false){
			// Runs in the first frame after the press, so each object is moved once before the
			// scene loads.
			iTween.MoveBy(teams.NextTeam.gameObject, iTween. Hash("x", 1,"easeType", "easeInOutExpo", "delay", 0.2));
			iTween.MoveBy(teams.FadeOut.gameObject, iTween.Hash("x", 1, "easeType", "easeInOutExpo", "delay", 0.2));
			isMoving = true;
			}
			if(loadTimer < Time.timeSinceLevelLoad && isPressed == true){
				Application.LoadLevel("Words");
					}


		}



}
