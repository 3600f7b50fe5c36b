/*
 * Drives a joint sound's pitch and mute state. Two 0.01-second repeating methods raise pitch by
 * rate while increase is true and drop it while false, clamped between lowPtich and highPitch;
 * Update mutes it when paused, when soundstatus is nonzero, or when this object isn't the selected
 * vehicle.
 */
using UnityEngine;

public class joint_sound1 : MonoBehaviour {

	public AudioSource jointsound;
	public bool increase = false;
	public float pitch = 0.5f;
	public float lowPtich = 0.5f;
	public float highPitch = 3f;
	public float rate = 0.01f;

	// Use this for initialization
	void Awake () {
		InvokeRepeating ("increasesound", 0f, 0.01f);
		InvokeRepeating ("decreasesound", 0f, 0.01f);
	}
	
	// Update is called once per frame
	void Update () {
		GameObject maincamera = GameObject.Find ("Main Camera");
		GameObject selectedvehicle = maincamera.GetComponent<game_script> ().vehicles [maincamera.GetComponent<game_script> ().vehicleindex];

		if (maincamera.GetComponent<game_script>().pausestate == true) {
			jointsound.mute = true;
		} else if(PlayerPrefs.GetInt("soundstatus") == 0) {
			if (transform.gameObject == selectedvehicle) {
				jointsound.mute = false;
			} else {
				jointsound.mute = true;
			}
		} else {
			jointsound.mute = true;
		}
	}

	private void increasesound()
	{
		if (increase && jointsound.pitch < highPitch) {
			pitch = pitch + rate;
			jointsound.pitch = Mathf.Clamp(pitch, lowPtich, highPitch);
		}
	}

	private void decreasesound()
	{
		if (!increase && jointsound.pitch > lowPtich) {
			// Drops 0.08 per tick, so 3 back to 0.5 takes about 32 ticks against about 250 to
			// climb at rate 0.01.
			pitch = pitch - 0.08f;
			jointsound.pitch = Mathf.Clamp(pitch, lowPtich, highPitch);
		}
	}
}
