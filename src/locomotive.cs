/*
 * Plays the locomotive sound once each time a vehicle named Locomotive is selected and the camera
 * comes within 5 units of its body; selecting any other vehicle stops it and rearms that single
 * play. Mute follows the pause state and soundstatus.
 */
using UnityEngine;

public class locomotive : MonoBehaviour {

	private AudioSource locosound;
	private bool locomotivesoundplayed;

	// Use this for initialization
	void Start () {
		locosound = transform.GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
		GameObject maincamera = GameObject.Find ("Main Camera");

		if (maincamera.GetComponent<game_script> ().pausestate == true) {
			locosound.mute = true;
		} else if(PlayerPrefs.GetInt("soundstatus") == 0) {
			locosound.mute = false;
		} else {
			locosound.mute = true;
		}

		if (maincamera.GetComponent<game_script> ().vehicles [maincamera.GetComponent<game_script> ().vehicleindex].gameObject.name == "Locomotive") {
			if (locomotivesoundplayed == false && locosound.isPlaying == false) {
				// Both x values are rounded to 0.1 first: camera 12.34 and body 8.26 become 12.3
				// and 8.3, a gap of 4.0, so the sound starts.
				if (Mathf.Abs (Mathf.Round(maincamera.transform.position.x * 10f) / 10f - Mathf.Round(maincamera.GetComponent<game_script> ().vehicles [maincamera.GetComponent<game_script> ().vehicleindex].gameObject.transform.Find("body").position.x * 10f) / 10f) < 5f){
					locosound.Play ();
					locomotivesoundplayed = true;
				}
			}
		} else {
			// Clearing the flag lets the sound play again when the locomotive is selected later.
			locosound.Stop ();
			locomotivesoundplayed = false;
		}

		// Runs after the pause check, and keeps the sound muted while paused.
		if(PlayerPrefs.GetInt("soundstatus") == 0 && maincamera.GetComponent<game_script> ().pausestate == false)
		{
			locosound.mute = false;
		}
		else
		{
			locosound.mute = true;
		}
	}
}
