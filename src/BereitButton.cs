using UnityEngine;

public class BereitButton : MonoBehaviour {

	public float zeitPuffer;
	float loadTimer;

	bool isPressed;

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
		if(isPressed==true ){
			// Runs every frame after the press, so the MoveBy tweens are stacked each frame until
			// the scene loads.
			iTween.MoveBy(teams.NextTeam.gameObject, iTween. Hash("x", 1,"easeType", "easeInOutExpo", "delay", 0.2));
			iTween.MoveBy(teams.FadeOut.gameObject, iTween.Hash("x", 1, "easeType", "easeInOutExpo", "delay", 0.2));
			}
			if(loadTimer < Time.timeSinceLevelLoad && isPressed == true){
				Application.LoadLevel("Words");
					}


		}



}
