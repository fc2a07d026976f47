using UnityEngine;

/// <summary>
/// Spins this object one full turn per rotationTime while texts.switcher is set and the round has
/// not ended.
/// </summary>
public class ButtonRotate : MonoBehaviour {
	public Texts texts;
	
	public float rotationTime;
	
	private float nextSwitchTime;
	
	public ClockTimer clockTimer;
	
	void FixedUpdate () {
		if (texts.switcher && clockTimer.ende == false && nextSwitchTime < Time.timeSinceLevelLoad){			
			// RotateBy is given in whole turns, so y = 1 means 360°. The next turn starts when this
			// one has ended, if the condition still holds.
			iTween.RotateBy(gameObject, new Vector3(0.0f, 1.0f, 0.0f), rotationTime);			
			nextSwitchTime = Time.timeSinceLevelLoad + rotationTime;
		}
	}
}
