/*
 * Plays this object's horn once clockTimer.endTimeCheck drops below zero, cutting off the fast
 * clock sound, if the Sound preference is 0 or 1. It stops the horn when the preference is 2.
 */
using UnityEngine;

public class HornAudio : MonoBehaviour {

	public ClockTimer clockTimer;
	public FastClockSound fastClockSound;
	private bool playing;
	
	void Start () {
		playing = false;
	}

	void Update () {
		if(clockTimer.endTimeCheck < 0 && playing == false && (PlayerPrefs.GetInt ("Sound") == 1 || PlayerPrefs.GetInt ("Sound") == 0)){
				fastClockSound.StopFastClockAudio();
				audio.Play();
				playing = true;
		}

		else if(playing == true && fastClockSound.fastClockPlaying == true){
			fastClockSound.StopFastClockAudio();
		}

		else if(PlayerPrefs.GetInt ("Sound") == 2){
			audio.Stop();
			playing = false;
		}
	}
}
