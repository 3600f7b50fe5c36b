/*
 * Plays the siren for a selected vehicle. Mute follows pause, soundstatus and selection; when this
 * object is the selected vehicle and the camera is within 5 units of its body, a stopped sound is
 * started, and selecting another vehicle stops it.
 */
using UnityEngine;

public class police_sound : MonoBehaviour {

	public AudioSource policesound;
	public float pitch = 1f;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		GameObject maincamera = GameObject.Find ("Main Camera");
		GameObject selectedvehicle = maincamera.GetComponent<game_script> ().vehicles [maincamera.GetComponent<game_script> ().vehicleindex];

		if (maincamera.GetComponent<game_script>().pausestate == true) {
			policesound.mute = true;
		} else if(PlayerPrefs.GetInt("soundstatus") == 0) {
			if (transform.gameObject == selectedvehicle) {
				policesound.mute = false;
			} else {
				policesound.mute = true;
			}
		} else {
			policesound.mute = true;
		}

		if (maincamera.GetComponent<game_script> ().vehicles [maincamera.GetComponent<game_script> ().vehicleindex].gameObject == transform.gameObject) {
			if (!policesound.isPlaying) {
				// X values are rounded to 0.1 before the 5-unit test, and there is no once-only
				// flag, so whenever playback ends while in range it starts again.
				if (Mathf.Abs (Mathf.Round(maincamera.transform.position.x * 10f) / 10f - Mathf.Round(maincamera.GetComponent<game_script> ().vehicles [maincamera.GetComponent<game_script> ().vehicleindex].gameObject.transform.Find("body").position.x * 10f) / 10f) < 5f){
					policesound.Play ();
				}
			}
		} else {
			policesound.Stop ();
		}
		// The public pitch is written every frame, so a change to it takes effect on the next
		// frame.
		policesound.pitch = pitch;
	}
}
