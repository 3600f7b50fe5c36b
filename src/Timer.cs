/*
 * Shows a countdown read from game_script.gametime on the main camera, refreshed every 0.1
 * seconds. Awake caches the text and game_script, hides the panel when usegametimer is off, and
 * records the starting time; displaytime formats minutes and seconds, colours the text by the
 * share of that start time left, and starts a warning sound near the end, muted unless soundstatus
 * is 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour {

	Text text;
	game_script gs;
	private int missiontime;
	/// <summary>
	/// Starts at 100 so the first tick shows 90, then steps 80, 70 ... 0 and wraps to 90, one cycle
	/// per ten 0.1-second ticks.
	/// </summary>
	private int milliseconds = 100;
	private AudioSource warning;

	// Use this for initialization
	void Awake () {
		text = transform.Find ("time").GetComponent<Text>();
		text.color = Color.green;

		gs = GameObject.Find ("Main Camera").GetComponent<game_script> ();

		if (gs.usegametimer == true) {
			transform.gameObject.SetActive (true);
		} else {
			transform.gameObject.SetActive (false);
		}

		// Captured once and truncated to whole seconds; the colour thresholds below are fractions
		// of it.
		missiontime = (int)gs.gametime;
	}

	void Start () {
		InvokeRepeating ("displaytime", 0f, 0.1f);
	}

	private void displaytime()
	{
		if(PlayerPrefs.GetInt("soundstatus") == 0)
		{
			warning = transform.GetComponent<AudioSource>();
			warning.mute = false;
		}
		else
		{
			warning = transform.GetComponent<AudioSource>();
			warning.mute = true;
		}

		if (gs.gametime > 0) {
			int intTime = (int)gs.gametime;
			int minutes = intTime / 60;
			int seconds = intTime % 60;

			if (milliseconds != 0) {
				milliseconds = milliseconds - 10;
			} else {
				milliseconds = 90;
			}
			text.text = string.Format ("{0:00}:{1:00}:{2:00}", minutes, seconds, milliseconds);
			text.alignment = TextAnchor.MiddleLeft;

			// With missiontime 100: above 50 seconds left is green, between 20 and 50 yellow,
			// under 20 red with the warning started if it isn't already playing.
			if (gs.gametime > 0.5 * missiontime) {
				text.color = Color.green;
			} else if (gs.gametime > 0.2 * missiontime && gs.gametime < 0.5 * missiontime) {
				text.color = Color.yellow;
			} else if (gs.gametime < 0.2 * missiontime) {
				if (!warning.isPlaying) {
					warning.Play ();
				}
				text.color = Color.red;
			}
		}
	}
}
