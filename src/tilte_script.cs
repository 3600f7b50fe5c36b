/*
 * Runs the title screen. Awake keeps a single background-music object, and Start staggers the
 * entry of the menu buttons through a coroutine. Every frame, Update reapplies the saved music and
 * sound settings to the settings icons and the click sound. It also hides the main buttons while a
 * panel is open and handles the Escape key. The public methods are button handlers that open or
 * close the credits, settings and language panels, flip the saved settings, and load a scene once
 * the click sound has played.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class tilte_script : MonoBehaviour {

	private GameObject backgroundmusic;
	private GameObject loadedbackgroundmusic;
	private int musicstatus;
	private int soundstatus;
	/// <summary>
	/// Click sound source; Start caches it, and clicksound looks it up again before each play.
	/// </summary>
	private AudioSource click;

	// Use this for initialization
	void Start () {
		StartCoroutine (title ());
		click = GameObject.Find ("click").transform.GetComponent<AudioSource> ();
	}

	void   Awake ( ){
		Application.targetFrameRate = 60;
		backgroundmusic = GameObject.Find ("Music");
		loadedbackgroundmusic = GameObject.Find ("LoadedMusic");
		// Keeps at most one of the two objects: when a LoadedMusic object already exists, the
		// newly found Music object is destroyed; otherwise Music takes the LoadedMusic name.
		if (loadedbackgroundmusic == null) {
			backgroundmusic.name="LoadedMusic";
		}
		if (loadedbackgroundmusic != null) {
			Destroy (backgroundmusic);
		}
	}
	// Update is called once per frame
	void Update () {
		GameObject cancelmusic = GameObject.Find ("Canvas").transform.Find ("settings_window").Find("music").Find("cancel").gameObject;
		// For both settings, 0 means on and 1 means off: a value of 1 shows the cancel mark and
		// mutes the click. Any other value leaves the mark as it was but still mutes the click.
		if (PlayerPrefs.GetInt ("musicstatus") == 0) {
			cancelmusic.SetActive (false);
		}else if(PlayerPrefs.GetInt ("musicstatus") == 1){
			cancelmusic.SetActive (true);
		}
		GameObject cancelsound = GameObject.Find ("Canvas").transform.Find ("settings_window").Find("sound").Find("cancel").gameObject;
		if (PlayerPrefs.GetInt ("soundstatus") == 0) {
			cancelsound.SetActive (false);
		}else if(PlayerPrefs.GetInt ("soundstatus") == 1){
			cancelsound.SetActive (true);
		}

		if (PlayerPrefs.GetInt ("soundstatus") == 0) {
			click.mute = false;
		} else {
			click.mute = true;
		}

		GameObject credits = GameObject.Find ("Canvas").transform.Find ("Credits").gameObject;
		GameObject settingswindow = GameObject.Find ("Canvas").transform.Find ("settings_window").gameObject;
		GameObject languagemenu = GameObject.Find ("Canvas").transform.Find ("Language Menu").gameObject;
		// If any of the three panels is open, the main Buttons group is hidden; the social and
		// Language objects are set inactive either way.
		if (credits.activeSelf || settingswindow.activeSelf || languagemenu.activeSelf) {
			GameObject.Find ("Canvas").transform.Find ("Buttons").gameObject.SetActive (false);
			GameObject.Find ("Canvas").transform.Find ("facebook").gameObject.SetActive (false);
			GameObject.Find ("Canvas").transform.Find ("twitter").gameObject.SetActive (false);
			GameObject.Find ("Canvas").transform.Find ("youtube").gameObject.SetActive (false);
			GameObject.Find ("Canvas").transform.Find ("Language").gameObject.SetActive (false);
		} else {
			GameObject.Find ("Canvas").transform.Find ("Buttons").gameObject.SetActive (true);
			GameObject.Find ("Canvas").transform.Find ("facebook").gameObject.SetActive (false);
			GameObject.Find ("Canvas").transform.Find ("twitter").gameObject.SetActive (false);
			GameObject.Find ("Canvas").transform.Find ("youtube").gameObject.SetActive (false);
			GameObject.Find ("Canvas").transform.Find ("Language").gameObject.SetActive (false);
		}


		// Escape closes the credits first, then the settings; with neither open, it quits the
		// application.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			if (credits.activeSelf) {
				credits.SetActive (false);
				// Closing the credits also resets the scrolling text through its credits
				// component, the same way closecredits does.
				credits.transform.Find ("Scrolling Object").Find ("Text").gameObject.GetComponent<global::credits> ().creditsreset ();
			} else if (settingswindow.activeSelf) {
				settingswindow.SetActive (false);
			} else {
				Application.Quit ();
			}
		}
	}

	/// <summary>
	/// Button entrances are timed from scene start: Play after 1.5 seconds, then Settings 0.2
	/// seconds later. Adfree follows 0.2 seconds after that, but only while the saved Adfree value
	/// is 0, which is also the value when the key was never set.
	/// </summary>
	IEnumerator title(){
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("Canvas").transform.Find ("Buttons").Find ("Play").gameObject.GetComponent<move_button> ().start = true;
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("Canvas").transform.Find ("Buttons").Find ("Settings").gameObject.GetComponent<move_button> ().start = true;
		if (PlayerPrefs.GetInt ("Adfree") == 0) {
			yield return new WaitForSeconds (0.2f);
			GameObject.Find ("Canvas").transform.Find ("Buttons").Find ("Adfree").gameObject.GetComponent<move_button> ().start = true;
		}
	}

	public void displaycredits(){
		GameObject credits = GameObject.Find ("Canvas").transform.Find ("Credits").gameObject;
		if (!credits.activeSelf) {
			clicksound ();
			credits.SetActive (true);
		}
	}
	public void displaysettings(){
		GameObject settingswindow = GameObject.Find ("Canvas").transform.Find ("settings_window").gameObject;
		if (!settingswindow.activeSelf) {
			clicksound ();
			settingswindow.SetActive (true);
		}
	}
	/// <summary>
	/// Ignored while the credits are open; otherwise the scene change waits in loadlevelsound.
	/// </summary>
	public void LoadLevel(string level){
		GameObject credits = GameObject.Find ("Canvas").transform.Find ("Credits").gameObject;
		if (!credits.activeSelf) {
			StartCoroutine (loadlevelsound(level));
		}
	}

	public void openfacebooklike(){
	}

	public void openyoutube(){
	}

	public void opentwitterlike(){
	}

	public void shareText() {

	}

	public void togglemusic(){
		clicksound ();
		// Flips only 0 and 1; any other stored value is left unchanged. togglesound below does the
		// same for sound.
		musicstatus = PlayerPrefs.GetInt ("musicstatus");
		if (musicstatus == 0) {
			PlayerPrefs.SetInt ("musicstatus", 1);
		} else if (musicstatus == 1) {
			PlayerPrefs.SetInt ("musicstatus", 0);
		}
	}

	public void togglesound(){
		clicksound ();
		soundstatus = PlayerPrefs.GetInt ("soundstatus");
		if (soundstatus == 0) {
			PlayerPrefs.SetInt ("soundstatus", 1);
		} else if (soundstatus == 1) {
			PlayerPrefs.SetInt ("soundstatus", 0);
		}
	}

	public void closecredits(){
		clicksound ();
		GameObject credits = GameObject.Find ("Canvas").transform.Find ("Credits").gameObject;
		credits.SetActive (false);
		credits.transform.Find ("Scrolling Object").Find ("Text").gameObject.GetComponent<global::credits> ().creditsreset ();
	}

	public void closesettings(){
		clicksound ();
		GameObject settings = GameObject.Find ("Canvas").transform.Find ("settings_window").gameObject;
		settings.SetActive (false);
	}

	IEnumerator loadlevelsound(string level){
		clicksound ();
		// Waiting for the clip's length lets the click finish before Application.LoadLevel
		// replaces the scene.
		yield return new WaitForSeconds (click.clip.length);
		Application.LoadLevel (level);
	}

	public void clicksound(){
		click = GameObject.Find ("click").transform.GetComponent<AudioSource> ();
		click.Play ();
	}

	public void displaylanguage(){
		GameObject language = GameObject.Find ("Canvas").transform.Find ("Language Menu").gameObject;
		if (!language.activeSelf) {
			clicksound ();
			language.SetActive (true);
		}
	}

	public void closelanguage(){
		clicksound ();
		GameObject language = GameObject.Find ("Canvas").transform.Find ("Language Menu").gameObject;
		language.SetActive (false);
	}
	public void Arcticescape(){
	}

	public void Colorfall(){
		
	}
}
