/*
 * Switches from the normal clock sound to this object's faster ticking once
 * clockTimer.endTimeCheck reaches 10 or less, if the Sound preference is 0 or 1.
 */
using UnityEngine;

public class FastClockSound : MonoBehaviour {

	public ClockTimer clockTimer;
	public ClockAudio clockAudio;
	public bool fastClockPlaying;

	void Start () {
		fastClockPlaying = false;

		}
	
	// Update is called once per frame
	void Update () {

		if(clockTimer.endTimeCheck <= 10f && fastClockPlaying == false && (PlayerPrefs.GetInt ("Sound") == 1 || PlayerPrefs.GetInt ("Sound") == 0)){
				clockAudio.StopClockAudio();
				audio.Play();
				fastClockPlaying = true;
		}

		else if(fastClockPlaying == true && clockAudio.clockPlaying == true){

		// Silences the normal clock again whenever it reports playing after the switch.
		clockAudio.StopClockAudio();

		}

		else if(PlayerPrefs.GetInt ("Sound") == 2){
			// With Sound set to 2, the flag is cleared, so the ticking can start again if the
			// setting returns to 0 or 1.
			audio.Stop();
			fastClockPlaying = false;
		}

	}

	public void StopFastClockAudio(){
		audio.Stop ();
	}
}
