/*
 * Starts the clock sound once the countdown has begun while Sound is 0 or 1; Sound 2 stops it and
 * resets clockPlaying, so it can start again later.
 */
using UnityEngine;

public class ClockAudio : MonoBehaviour {
	public ClockTimer clockTimer;	
	public bool clockPlaying;
	
	void Start () {
		clockPlaying = false;
	}
	
	void Update () {
		if (clockTimer.endTimeCheck <= 60f && clockPlaying == false && (PlayerPrefs.GetInt("Sound") ==  1 || PlayerPrefs.GetInt("Sound") ==  0)){
				audio.Play();	
				clockPlaying = true;
		} else if (PlayerPrefs.GetInt("Sound") ==  2){
			audio.Stop();
			clockPlaying = false;
		}
	}
	
	public void StopClockAudio () {
		audio.Stop();
	}
}
