using UnityEngine;

public class DifficultyButtons : MonoBehaviour {

public GUITexture Easy; //Reference to the Easy Level GUI button object
public GUITexture Medium; //Reference to the Medium Level GUI button object
public GUITexture Hard; //Reference to the Hard Level GUI button object

public Vector3 easyPositionR; //Position of Easy Level Button when its switching from left to right
public Vector3 mediumPositionR; //Position of Medium Level Button when its switching from left to right
public Vector3 hardPositionR; //Position of Hard Level Button when its swithching from left to right

public Vector3 hidePosition; //Position of all 3 buttons when they are hiding after a choice is made

public Vector3 easyPositionL; //Position of Easy Level Button when its switching from right to left
public Vector3 mediumPositionL; //Position of Medium Level Button when its switching from right to left
public Vector3 hardPositionL; //Position of Hard Level Button when its switching from right to left

/// <summary>
/// Seconds since level load, only ever written by DifficultyButtonsHide.
/// </summary>
public float nextSwitchTime;
        
//Switch from Left to Right               

    public void DifficultyButtonsRight(){                
                // Each MoveTo takes 1 second and all three start together, so the buttons travel
                // as a group.
                iTween.MoveTo(Easy.gameObject, easyPositionR, 1f);
                iTween.MoveTo(Medium.gameObject, mediumPositionR, 1f);
                iTween.MoveTo(Hard.gameObject, hardPositionR, 1f);
                }
        
//Switch from Right to Left
    
   public void DifficultyButtonsLeft(){
	        iTween.MoveTo(Easy.gameObject, easyPositionL, 1f);
                iTween.MoveTo(Medium.gameObject, mediumPositionL, 1f);
                iTween.MoveTo(Hard.gameObject, hardPositionL, 1f);
                }
               
//Hide Buttons based on Difficulty Choice

    public void DifficultyButtonsHide(){
        // Hiding sets nextSwitchTime to 1.5 seconds after now, measured from level load, which
        // outlasts the 1 second hide tweens. Loaded at 10s, the next switch opens at 11.5s.
        nextSwitchTime = Time.timeSinceLevelLoad + 1.5f;
                // All three buttons go to the same hidePosition, so they end up stacked at one
                // spot.
                iTween.MoveTo(Easy.gameObject, hidePosition, 1f);
                iTween.MoveTo(Medium.gameObject, hidePosition, 1f);
                iTween.MoveTo(Hard.gameObject, hidePosition, 1f);
                }
}
