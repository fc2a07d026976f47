/*
 * Counts one minute down, starting startTime seconds after level load, into the GUIText. On
 * reaching zero it sets nextCheckTime, calls EndCalculations once and latches ende.
 */
using UnityEngine;

public class ClockTimer : MonoBehaviour {
	
	public float startTime;
	public float loseTime;
	public float nextCheckTime; 
	public float nextClickPuffer;
	public GUIText timer;
	public float endTimeCheck;	
	public bool ende;
	public GameController gameController;
	
	void Start () {	
		ende = false;	
		endTimeCheck = 60 + startTime - Time.timeSinceLevelLoad;		
		timer.text = "1 : 00";		
	}
	
	void FixedUpdate () {
		// Remaining seconds, cut to whole seconds for display: startTime 5 at 61.3 s gives 3.7,
		// shown as "0 : 03".
		endTimeCheck = 60 + startTime - Time.timeSinceLevelLoad;		
		if (ende == false && startTime <= Time.timeSinceLevelLoad && endTimeCheck > 0){			
				if (endTimeCheck < 10){
					timer.text = "0 : 0" + ((int)endTimeCheck).ToString();
				} else {
					timer.text = "0 : " + ((int)endTimeCheck).ToString();
				}			
		} else if (endTimeCheck <= 0 && ende == false){			
			timer.text = "0 : 00";	
			UpdateNextTime();					
			gameController.EndCalculations();
			ende = true;
		}
	}
	
	public void LoseTime() {
		// Moving startTime earlier shortens the remaining time by loseTime.
		startTime = startTime - loseTime;
	}
	
	public void UpdateNextTime() {		
		nextCheckTime = Time.timeSinceLevelLoad + nextClickPuffer;
	}
	
	public void End() {
		timer.text = string.Empty;
	}
}
