/*
 * Runs one level of a 2D vehicle game from the camera object. The player switches among the
 * vehicles array, and UI buttons call movevehicle, joint1action, joint2action, joint3action and
 * jointhookaction. Those methods branch on the current vehicle's GameObject name to drive wheel,
 * hinge and slider motors or to set flags on helper components. Two repeating invokes started in
 * Start recompute the goal flags and count down gametime; FixedUpdate turns met goals into a
 * delayed success check, and Update turns an explosion or an expired timer into the game-over
 * menu. Every menu freezes play through Time.timeScale and pausestate, and most first zero the
 * vehicle's controls through pausestopallactions. Progress, language, sound and counters persist
 * in PlayerPrefs, and the shown level-load paths use a loading overlay over an async load.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;
using UnityEngine.EventSystems;
using UnityStandardAssets.CrossPlatformInput;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;

/// <summary>
/// Must sit on the object that carries the scene camera, because Awake sets the orthographic size
/// through GetComponent&lt;Camera&gt;() and FixedUpdate moves this transform to follow the vehicle.
/// </summary>
public class game_script : MonoBehaviour {

	/// <summary>
	/// Language index read from PlayerPrefs in Awake; values 0 to 5 each pick one text set for the
	/// three intermediate strings, and any other value leaves those strings at string.Empty.
	/// </summary>
	private int language;
		
	private AudioSource click;

	private Sprite sharesprite;
	private Sprite greenarrow;

	/// <summary>
	/// Instance of the loading prefab built by createloadingscene; LevelCoroutine scales its green
	/// bar child while the scene loads.
	/// </summary>
	private GameObject loading;
	/// <summary>
	/// Set true once the loading overlay exists; Update's Escape handling and back() both ignore
	/// input from then on, so the player cannot pause over a load in progress.
	/// </summary>
	private bool loadingdisplayed;

	/// <summary>
	/// Becomes true when the success menu opens; FixedUpdate and WaitAndsucceed test it so that no
	/// further success checks start or finish after that point.
	/// </summary>
	private bool masterstop;

	private Transform oldtransform;
	/// <summary>
	/// Target vehicle for the camera glide; FixedUpdate moves toward its "body" child while
	/// switchobj is true.
	/// </summary>
	private Transform newtransform;

	private Transform currentobjecttransform;
	public float offset;

	/// <summary>
	/// The vehicles the player cycles through in array order; each entry's GameObject name selects
	/// its behavior in every control method, so a name that matches no branch gets only the default
	/// handling of each method.
	/// </summary>
	public GameObject[] vehicles;
	/// <summary>
	/// When false, followcurrentobject leaves the camera x where it is, and only the clamp in
	/// FixedUpdate still moves it.
	/// </summary>
	public bool followvehiclescript=true;
	public bool switchobj;
	bool police_helicoptermove;
	/// <summary>
	/// Last horizontal input for helicopters and boats; FixedUpdate turns it into a velocity on
	/// every physics step until movevehicle stores another value.
	/// </summary>
	float horizontaldirection;
	/// <summary>
	/// Vertical input for helicopters, stored by joint1action as the negated direction; FixedUpdate
	/// scales it into the y velocity.
	/// </summary>
	float verticaldirection;

	/// <summary>
	/// Sets the length of objectstate when Start allocates it.
	/// </summary>
	public int objectcount;
	/// <summary>
	/// Reallocated in Start, so any values set before then are lost; checkobjectstate treats the
	/// objects as placed only when every entry is true, and an empty array counts as placed.
	/// </summary>
	public bool[] objectstate;

	AsyncOperation async;
	bool adshown;

	/// <summary>
	/// Camera x is clamped to the range from xmin to xmax, and Awake places the left and right
	/// boundary walls 25 units beyond each end.
	/// </summary>
	public float xmin;
	public float xmax;

	int musicstatus;
	int soundstatus;

	/// <summary>
	/// These window flags record which menu is up; creategameovermenu and
	/// createpmissionsuccessfulmenu check them so that repeated calls from Update or coroutines
	/// open a menu only once.
	/// </summary>
	bool displaypausewindow;
	bool displaygameoverwindow;
	bool displaymissionsuccessfulwindow;
	bool displaymissionwindow;
	/// <summary>
	/// Index into vehicles; none of the control methods check its range, so it must stay valid for
	/// the whole level.
	/// </summary>
	public int vehicleindex;
	/// <summary>
	/// Checkpoint objects activated in order by movetonextcheckpoint; an index past the end is
	/// ignored.
	/// </summary>
	public GameObject[] checkpoints;
	public bool pausestate;
	private BannerView topbannerView;
	private BannerView bottombannerView;

	private InterstitialAd interstitial;
	private GameObject loadedbackgroundmusic;
	bool oneshot;
	/// <summary>
	/// While true, every Update calls creategameovermenu, and that method only acts on the first
	/// call.
	/// </summary>
	public bool explosionoccured;
	GameObject adobj;

	/// <summary>
	/// Per-level switches: they choose the timer and which goal flags count, and each
	/// usenocheckpoint switch adds one success rule in FixedUpdate and WaitAndsucceed.
	/// </summary>
	public bool usegametimer;
	public bool usefire;
	public bool usenocheckpointfire;
	public bool usegobjectsfilldetector;
	public bool usenocheckpointfilldetector;
	public bool useobjectspositioning;
	public bool usenocheckpointarrangedetector;
	public bool usenocheckpointAFdetector;
	public bool usenocheckpointfireplace;
	public bool useshiphooking;
	/// <summary>
	/// firedoused, objectsfilled and objectsplaced are rewritten on each gamevictorycheckstate
	/// pass, so a value written to them from elsewhere lasts only until the next pass.
	/// </summary>
	public bool firedoused;
	public bool objectsfilled;
	public bool objectsplaced;
	public bool shiphooked;
	/// <summary>
	/// Seconds left when usegametimer is on; Update opens the game-over menu whenever this is zero
	/// or below, even with the timer off, so a level needs a positive value here.
	/// </summary>
	public float gametime;
	/// <summary>
	/// Input flag that gamevictorycheckstate copies into objectsfilled, but only when
	/// usegobjectsfilldetector is on.
	/// </summary>
	public bool objectsfilledstate;
	/// <summary>
	/// Copy of the PlayerPrefs gamecount taken before it is incremented in Start, or re-read by
	/// restartlevel; topad and OnDestroy use its parity.
	/// </summary>
	int gamecount;
	/// <summary>
	/// Count of fires; with usefire on, zero or less sets firedoused.
	/// </summary>
	public int firecount;

	/// <summary>
	/// Exactly one of these area flags is expected to be true; nextlevel, middleupdatedbvoid and
	/// updatedb take the first true one in the order city, nuclear, dock, jungle, desert.
	/// </summary>
	public bool cityreward;
	public bool nuclearreward;
	public bool dockreward;
	public bool junglereward;
	public bool desertreward;
	/// <summary>
	/// currentlevel selects the branch in middleupdatedbvoid and updatedb; rewardlevel is the
	/// progress value written to the chosen area's key.
	/// </summary>
	public int currentlevel;
	public int rewardlevel;
	/// <summary>
	/// Scene name loaded after a rewarded video or by the next-level button.
	/// </summary>
	public string leveltoload;

	public string intermediatefirestringenglishtext;
	public string intermediatefirestringportugesetext;
	public string intermediatefirestringspanishtext;
	public string intermediatefirestringgermantext;
	public string intermediatefirestringindonesiantext;
	public string intermediatefirestringrussiantext;

	/// <summary>
	/// Filled in Awake from the set chosen by language, then shown by displayintermediatebox when
	/// the fire goal is met.
	/// </summary>
	public string intermediatefirestring=string.Empty;

	public string intermediatefillstringenglishtext;
	public string intermediatefillstringportugesetext;
	public string intermediatefillstringspanishtext;
	public string intermediatefillstringgermantext;
	public string intermediatefillstringindonesiantext;
	public string intermediatefillstringrussiantext;

	public string intermediatefillstring=string.Empty;

	public string intermediatearrangestringenglishtext;
	public string intermediatearrangestringportugesetext;
	public string intermediatearrangestringspanishtext;
	public string intermediatearrangestringgermantext;
	public string intermediatearrangestringindonesiantext;
	public string intermediatearrangestringrussiantext;

	public string intermediatearrangestring=string.Empty;

	/// <summary>
	/// When true, the matching text box is shown once after its goal is first met with jointcount
	/// at zero.
	/// </summary>
	public bool intermediatefirebox;
	public bool intermediatefillbox;
	public bool intermediatearrangebox;

	/// <summary>
	/// Set by the rewarded callback and consumed by the next Update, so the reward handling runs
	/// from the game's own frame loop.
	/// </summary>
	private bool videoshown=false;

	/// <summary>
	/// Once-per-scene guards; each box and arrow appears at most once, even if its goal is lost and
	/// met again.
	/// </summary>
	private bool fireboxdisplayed;
	private bool fillboxdisplayed;
	private bool arrangeboxdisplayed;

	public bool useintermediatefirearrow;
	public bool useintermediatefillarrow;
	public bool useintermediatearrangearrow;
	public bool useintermediateshiparrow;
	public bool useintermediatepersonalarrow;

	private bool firearrowdisplayed;
	private bool fillarrowdisplayed;
	private bool arrangearrowdisplayed;
	private bool shiparrowdisplayed;
	private bool personalarrowdisplayed;

	/// <summary>
	/// Direction values passed to the arrow component's startarrow for each kind of goal.
	/// </summary>
	public bool firedirection=true;
	public bool filldirection=true;
	public bool arrangedirection=true;
	public bool shipdirection=true;
	public bool personaldirection=true;
	/// <summary>
	/// Success rules and intermediate boxes all need this to be zero; the code here only reads it.
	/// </summary>
	public int jointcount;

	/// <summary>
	/// Mission text x position saved in Start; movetonextcheckpoint restores it after
	/// intermediatebox has moved the text to 0.
	/// </summary>
	private float anchoredtextxposition;

	private RewardBasedVideoAd rewardBasedVideo;

	/// <summary>
	/// Runs before Start and sets up the camera, the boundaries, the canvas helper components and
	/// the localized strings.
	/// </summary>
	private void Awake () {
		// Stores 1 under Adfree before anything else runs, so the ad methods, which act only when
		// this key is 0, do no work unless something resets the key later.
		PlayerPrefs.SetInt ("Adfree",1);
		Application.targetFrameRate = 60;

	

		GetComponent<Camera> ().orthographicSize = 7.5f;
		// Destroys an object named LoadedMusic if one is found, so its music does not keep playing
		// in this level.
		loadedbackgroundmusic = GameObject.Find ("LoadedMusic");
		if (loadedbackgroundmusic != null) {
			Destroy (loadedbackgroundmusic);

		}

		// Assumes a Boundary object with left and right children exists in the scene; Find returns
		// null otherwise and the next line throws.
		GameObject boundaryobj = GameObject.Find ("Boundary");

		boundaryobj.transform.Find ("left").transform.position = new Vector3 (xmin - 25f, 0f, 0f);
		boundaryobj.transform.Find ("right").transform.position = new Vector3 (xmax + 25f, 0f, 0f);
	
		createbackbutton ();

		(GameObject.Find ("Canvas").transform.Find ("Mission Box").transform).gameObject.AddComponent<mission_box_resize> ();
		(GameObject.Find ("Canvas").transform).gameObject.AddComponent<window_title> ();
		(GameObject.Find ("Canvas").transform).gameObject.AddComponent<switchbutton> ();

		language=PlayerPrefs.GetInt("language");

		// Three identical chains follow, one for each string kind; a language with no matching
		// branch leaves that string empty, so the box would show no text.
		if (language == 0) {
			intermediatefirestring = intermediatefirestringenglishtext;
		} else if (language == 1) {
			intermediatefirestring = intermediatefirestringportugesetext;

		} else if (language == 2) {
			intermediatefirestring = intermediatefirestringspanishtext;

		} else if (language == 3) {
			intermediatefirestring = intermediatefirestringgermantext;

		} else if (language == 4) {
			intermediatefirestring = intermediatefirestringindonesiantext;

		} else if (language == 5) {
			intermediatefirestring = intermediatefirestringrussiantext;

		}

		if (language == 0) {
			intermediatefillstring = intermediatefillstringenglishtext;
		} else if (language == 1) {
			intermediatefillstring = intermediatefillstringportugesetext;

		} else if (language == 2) {
			intermediatefillstring = intermediatefillstringspanishtext;

		} else if (language == 3) {
			intermediatefillstring = intermediatefillstringgermantext;

		} else if (language == 4) {
			intermediatefillstring = intermediatefillstringindonesiantext;

		} else if (language == 5) {
			intermediatefillstring = intermediatefillstringrussiantext;

		}

		if (language == 0) {
			intermediatearrangestring = intermediatearrangestringenglishtext;
		} else if (language == 1) {
			intermediatearrangestring = intermediatearrangestringportugesetext;

		} else if (language == 2) {
			intermediatearrangestring = intermediatearrangestringspanishtext;

		} else if (language == 3) {
			intermediatearrangestring = intermediatearrangestringgermantext;

		} else if (language == 4) {
			intermediatearrangestring = intermediatearrangestringindonesiantext;

		} else if (language == 5) {
			intermediatearrangestring = intermediatearrangestringrussiantext;

		}

	}

	/// <summary>
	/// Starts the level: ad setup, timers, the first mission box and the input module swap.
	/// </summary>
	private void Start () {
		
		Initialize_RewardedVid_Handlers ();
		RequestRewardedVideo ();
		// Unpauses audio, which LevelCoroutine pauses before a scene load.
		AudioListener.pause = false;

		// Must run before topad, because topad reads the gamecount parity that this call sets.
		incrementgamecount ();
		topad ();
		GameObject.Find ("Canvas").transform.Find ("Pause Menu").gameObject.SetActive(false);
		// Creates objectstate at its final length; until then objectstate is whatever was assigned
		// before, and checkobjectstate reads the new array.
		objectstate = new bool[objectcount];

		// Goal flags are refreshed every 0.2 s and the timer ticks every 0.1 s, starting at once.
		InvokeRepeating ("gamevictorycheckstate", 0, 0.2f);	
		InvokeRepeating ("gametimerdecrement", 0, 0.1f);	
		RequestInterstitial();

		GameObject.Find ("Canvas").transform.Find ("Mission Box").gameObject.SetActive(true);
		// Setting displaymissionbox makes the Typewriter's flag drive the box; Update keeps the
		// box active while this stays true and play is not paused.
		GameObject.Find ("Canvas").transform.Find ("Mission Box").Find("mission box").Find("mission text").GetComponent<Typewriter>().displaymissionbox=true;

		// Read before any intermediatebox call moves the text, so the original x is kept.
		anchoredtextxposition=GameObject.Find ("Canvas").transform.Find ("Mission Box").Find("mission box").Find("mission text").GetComponent<RectTransform>().anchoredPosition.x;

		// Tower Crane, Gantry Crane and Gantry Crane Train hide the top banner; every other
		// vehicle shows it. switchvehicle and destroypausemenu repeat this test.
		if (vehicles [vehicleindex].transform.name == "Tower Crane" || vehicles [vehicleindex].transform.name == "Gantry Crane" || vehicles [vehicleindex].transform.name == "Gantry Crane Train") {
			hidetopad ();
		} else {
			showtopad ();

		}

		sharesprite=Resources.Load<Sprite> ("Sprites/GUI/sharesprite");

		// The even levels 2 to 14 of all five areas swap the success menu's like image for the
		// share sprite; openfacebooklike acts on the same list.
		if (Application.loadedLevelName == "City_Level_2" || Application.loadedLevelName == "City_Level_4" || Application.loadedLevelName == "City_Level_6" || Application.loadedLevelName == "City_Level_8" || Application.loadedLevelName == "City_Level_10" || Application.loadedLevelName == "City_Level_12" || Application.loadedLevelName == "City_Level_14" || Application.loadedLevelName == "Nuclear_Level_2" || Application.loadedLevelName == "Nuclear_Level_4" || Application.loadedLevelName == "Nuclear_Level_6" || Application.loadedLevelName == "Nuclear_Level_8" || Application.loadedLevelName == "Nuclear_Level_10" || Application.loadedLevelName == "Nuclear_Level_12" || Application.loadedLevelName == "Nuclear_Level_14" || Application.loadedLevelName == "Docks_Level_2" || Application.loadedLevelName == "Docks_Level_4" || Application.loadedLevelName == "Docks_Level_6" || Application.loadedLevelName == "Docks_Level_8" || Application.loadedLevelName == "Docks_Level_10" || Application.loadedLevelName == "Docks_Level_12" || Application.loadedLevelName == "Docks_Level_14" || Application.loadedLevelName == "Jungle_Level_2" || Application.loadedLevelName == "Jungle_Level_4" || Application.loadedLevelName == "Jungle_Level_6" || Application.loadedLevelName == "Jungle_Level_8" || Application.loadedLevelName == "Jungle_Level_10" || Application.loadedLevelName == "Jungle_Level_12" || Application.loadedLevelName == "Jungle_Level_14" || Application.loadedLevelName == "Desert_Level_2" || Application.loadedLevelName == "Desert_Level_4" || Application.loadedLevelName == "Desert_Level_6" || Application.loadedLevelName == "Desert_Level_8" || Application.loadedLevelName == "Desert_Level_10" || Application.loadedLevelName == "Desert_Level_12" || Application.loadedLevelName == "Desert_Level_14") {
			GameObject.Find ("Canvas").transform.Find ("Mission Successful Menu").Find ("like").transform.GetComponent<Image>().sprite=sharesprite;
		}

		// Forces the touch input module on and removes the standalone module, so the touch module
		// takes over UI input.
		GameObject.Find ("Canvas").transform.Find ("EventSystem").transform.GetComponent<TouchInputModule>().forceModuleActive = true;
		Destroy(GameObject.Find ("Canvas").transform.Find ("EventSystem").transform.GetComponent<StandaloneInputModule> ());

	}

	private void RequestRewardedVideo()
	{

	}

	private void Initialize_RewardedVid_Handlers()
	{

	}

	public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleRewardBasedVideoLoaded event received");
	}

	/// <summary>
	/// A failed load clears the stored game-over count.
	/// </summary>
	public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		MonoBehaviour.print(
			"HandleRewardBasedVideoFailedToLoad event received with message: "
			+ args.Message);
		Debug.LogError("The ad failed to be shown.");
		resetgameovercount();
	}

	public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleRewardBasedVideoOpened event received");
	}

	public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleRewardBasedVideoStarted event received");
	}

	/// <summary>
	/// Closing the video also clears the game-over count; this runs whether or not a reward was
	/// given.
	/// </summary>
	public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleRewardBasedVideoClosed event received");
			Debug.Log("The ad was skipped before reaching the end.");
			resetgameovercount();
	}

	/// <summary>
	/// Only this callback sets videoshown; Update then hides the game-over menu, writes reward
	/// progress and loads leveltoload.
	/// </summary>
	public void HandleRewardBasedVideoRewarded(object sender, Reward args)
	{
		string type = args.Type;
		MonoBehaviour.print(
			"HandleRewardBasedVideoRewarded event received for "
			+ args.Amount.ToString() + " " + type);

			Debug.Log("The ad was successfully shown.");
			videoshown = true;
	}

	public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleRewardBasedVideoLeftApplication event received");
	}
		

	/// <summary>
	/// Drives vehicles that move by velocity, moves the camera, and starts delayed success checks.
	/// </summary>
	private void FixedUpdate () {
		if (vehicles [vehicleindex].name == "Police Helicopter") {
			// Helicopters are driven by setting velocity directly. horizontaldirection comes from
			// movevehicle, and verticaldirection from joint1action, which stores -direction. The x
			// component is negated as well, and each model has its own speed factor.
			vehicles [vehicleindex].transform.Find ("body").gameObject.GetComponent<Rigidbody2D> ().velocity = new Vector3 (-7f * horizontaldirection, -4f * verticaldirection, 0f);
		
		} else if (vehicles [vehicleindex].name == "Cargo Helicopter") {
			vehicles [vehicleindex].transform.Find ("body").gameObject.GetComponent<Rigidbody2D> ().velocity = new Vector3 (-4.5f * horizontaldirection, -3f * verticaldirection, 0f);
		} else if (vehicles [vehicleindex].name == "Cargo Helicopter Car") {
			vehicles [vehicleindex].transform.Find ("body").gameObject.GetComponent<Rigidbody2D> ().velocity = new Vector3 (-5.5f * horizontaldirection, -3f * verticaldirection, 0f);
		} else if (vehicles [vehicleindex].name == "Water Helicopter") {
			vehicles [vehicleindex].transform.Find ("body1").gameObject.GetComponent<Rigidbody2D> ().velocity = new Vector3 (-4f * horizontaldirection, -2.5f * verticaldirection, 0f);
		} else if (vehicles [vehicleindex].name == "Container Ship") {
			// Ships and boats take x from input, scaled by each model's factor, while y stays at
			// -5, which keeps pulling them down. With horizontaldirection 1 the Barge Boat gets x
			// = -30.
			vehicles [vehicleindex].transform.Find ("body1").gameObject.GetComponent<Rigidbody2D> ().velocity = new Vector3 (-3f * horizontaldirection, -5f, 0f);
		} else if (vehicles [vehicleindex].name == "Container Ship Hook") {
			vehicles [vehicleindex].transform.Find ("body1").gameObject.GetComponent<Rigidbody2D> ().velocity = new Vector3 (-3f * horizontaldirection, -5f, 0f);
		} else if (vehicles [vehicleindex].name == "Barge Boat") {
			vehicles [vehicleindex].transform.Find ("body1").gameObject.GetComponent<Rigidbody2D> ().velocity = new Vector3 (-30f * horizontaldirection, -5f, 0f);
		} else if (vehicles [vehicleindex].name == "Tug Boat") {
			vehicles [vehicleindex].transform.Find ("body").gameObject.GetComponent<Rigidbody2D> ().velocity = new Vector3 (-3f * horizontaldirection, -5f, 0f);
		}

		// Normally snaps camera x to the body. After a switch it glides 0.2 per step on values
		// rounded to one decimal, and it resumes snapping once within 0.2 of the target.
		if(!switchobj){
			followcurrentobject ();
		} else {
			// Example: camera at 10.37 rounds to 10.4 and the target 12.0 rounds to 12.0. The gap
			// of 1.6 is above 0.2 and the camera is left of the target, so x becomes 10.6.
			if (Mathf.Abs ((float)Math.Round (transform.position.x, 1) - (float)Math.Round (newtransform.Find ("body").position.x, 1)) > 0.2f) {


				if ((float)Math.Round (transform.position.x, 1) > (float)Math.Round (newtransform.Find ("body").position.x, 1)) {
					Vector3 temp = transform.position;
					temp.x = (float)Math.Round (transform.position.x, 1) - 0.2f;
					transform.position = temp;
				}else if ((float)Math.Round (transform.position.x, 1) <(float) Math.Round (newtransform.Find ("body").position.x, 1)) {
				
					Vector3 temp = transform.position;
					temp.x = (float)Math.Round (transform.position.x, 1) + 0.2f;
					transform.position = temp;
				}
			} else {
				// Ending the glide hands control back to followcurrentobject on the next step.
				switchobj = false;
			}
		}

		// The clamp runs after both follow modes, so the camera never leaves the range from xmin
		// to xmax even while the vehicle does.
		Vector3 clamped = transform.position;
		clamped.x = Mathf.Clamp(transform.position.x, this.xmin, this.xmax);
		transform.position = clamped;

		// A new WaitAndsucceed coroutine starts on every physics step while a rule holds. Each one
		// rechecks after two seconds, and StopAllCoroutines in createpmissionsuccessfulmenu
		// cancels the rest once one of them succeeds.
		if(!masterstop){
			if (usenocheckpointarrangedetector && objectsplaced && jointcount == 0) {
				StartCoroutine(WaitAndsucceed());
			}
			if (usenocheckpointAFdetector && objectsplaced && objectsfilled && jointcount == 0) {
				StartCoroutine(WaitAndsucceed());
			}
			if (usenocheckpointfireplace && objectsplaced && firedoused && jointcount == 0) {
				StartCoroutine(WaitAndsucceed());
			}
			if (usenocheckpointfire && firedoused && jointcount == 0) {
				StartCoroutine(WaitAndsucceed());
			}
			if (usenocheckpointfilldetector && objectsfilled && jointcount == 0) {
				StartCoroutine(WaitAndsucceed());
			}
		}

	}

	/// <summary>
	/// Backgrounding the app opens the pause menu, but only if it is not already paused; the
	/// non-short-circuit &amp; still gives the plain logical AND here.
	/// </summary>
	private void OnApplicationPause(bool pauseStatus)
	{
		if (!pausestate & pauseStatus) {
			createpausemenu ();

		}
	}

	/// <summary>
	/// Per-frame work: reward handling, control visibility, sound state, game-over triggers, the
	/// mission box and guidance arrows.
	/// </summary>
	private void Update () {

		// Clears the flag first so the reward runs once. destroygameovermenu restores timeScale to
		// 1 before the level coroutine starts.
		if (videoshown) {
			videoshown = false;
			destroygameovermenu();
			videorewardlevel();
			resetgameovercount();
			StartCoroutine(LevelCoroutine(leveltoload));

		}

		// On iPhone the created back button follows the visibility of the control panel; it is
		// both shown and enabled only while that panel is active.
		if(Application.platform == RuntimePlatform.IPhonePlayer){
		if (GameObject.Find ("Canvas").transform.Find ("Control button").gameObject.activeSelf) {
			GameObject.Find ("Canvas").transform.Find ("Control button").Find ("backbutton").gameObject.GetComponent<Image> ().enabled = true;
			GameObject.Find ("Canvas").transform.Find ("Control button").Find ("backbutton").gameObject.SetActive (true);
		} else {
			GameObject.Find ("Canvas").transform.Find ("Control button").Find ("backbutton").gameObject.GetComponent<Image> ().enabled = false;
			GameObject.Find ("Canvas").transform.Find ("Control button").Find ("backbutton").gameObject.SetActive (false);
		}
		}

		// The switch button appears only when there are at least two vehicles to cycle through.
		if (vehicles.Length > 1) {
			GameObject.Find ("Canvas").transform.Find ("Control button").Find ("Switch").gameObject.SetActive (true);
		} else {
			GameObject.Find ("Canvas").transform.Find ("Control button").Find ("Switch").gameObject.SetActive (false);
		}

		displaycontrols ();

		// Recolors the hook or spray button each frame to show the current attach or flow state.
		changehookbuttonstate ();
		GameObject musiccancel = GameObject.Find ("Canvas").transform.Find ("Pause Menu").Find ("music").Find ("cancel").gameObject;

		// musicstatus 1 shows the cancel mark and 0 hides it; any other stored value leaves the
		// mark as it was.
		if (PlayerPrefs.GetInt ("musicstatus") == 0) {
			musiccancel.SetActive(false);

		} else if(PlayerPrefs.GetInt ("musicstatus") == 1) {
			musiccancel.SetActive(true);

		}


		GameObject soundcancel = GameObject.Find ("Canvas").transform.Find ("Pause Menu").Find ("sound").Find ("cancel").gameObject;

		if (PlayerPrefs.GetInt ("soundstatus") == 0) {
			soundcancel.SetActive(false);
		
		} else if(PlayerPrefs.GetInt ("soundstatus") == 1) {
			soundcancel.SetActive(true);
		}

		// Escape toggles pause, but only while no loading overlay exists.
		if (Input.GetKeyDown (KeyCode.Escape) && loadingdisplayed==false) {
			clicksound();
			if (pausestate==false) {
				createpausemenu ();
			} else if (pausestate==true) {
				destroypausemenu ();
			}
		}

		// Both triggers fire every frame while they hold; the displaygameoverwindow check inside
		// creategameovermenu makes the menu open once.
		if (explosionoccured) {
			creategameovermenu ();
		}

		if (gametime <= 0f) {
			creategameovermenu ();
		}
			

		// Sound status 0 means sound on, so the click source is unmuted; every other value mutes
		// it.
		if (PlayerPrefs.GetInt ("soundstatus") == 0) {
			click = GameObject.Find ("click").transform.GetComponent<AudioSource>();
			click.mute = false;
		} else {
			click = GameObject.Find ("click").transform.GetComponent<AudioSource>();
			click.mute = true;
		} 

		// While paused the mission box keeps its current state; otherwise it follows the
		// Typewriter's displaymissionbox flag.
		if (pausestate==false) {
			if (GameObject.Find ("Canvas").transform.Find ("Mission Box").Find ("mission box").Find ("mission text").GetComponent<Typewriter> ().displaymissionbox) {
				GameObject.Find ("Canvas").transform.Find ("Mission Box").gameObject.SetActive (true);
			} else {
				GameObject.Find ("Canvas").transform.Find ("Mission Box").gameObject.SetActive (false);
			}
		}

		displayintermediatebox ();

		// The ship arrow starts once, the first frame shiphooked is true with the arrow enabled.
		if (shiphooked && useintermediateshiparrow && !shiparrowdisplayed) {
			GameObject.Find ("Canvas").transform.Find ("arrow").GetComponent<arrow>().startarrow (shipdirection);
			shiparrowdisplayed = true;
		}

		// The personal arrow needs no goal and starts on the first Update where it is enabled.
		if (useintermediatepersonalarrow && !personalarrowdisplayed) {
			GameObject.Find ("Canvas").transform.Find ("arrow").GetComponent<arrow>().startarrow (personaldirection);
			personalarrowdisplayed = true;
		}

	}


	/// <summary>
	/// Shows the interstitial when the pre-increment gamecount is even. Example: stored 4 gives a
	/// field of 4, so the ad shows on exit while 5 is stored. The top banner is then destroyed.
	/// </summary>
	private void OnDestroy () {

		if (gamecount % 2 == 0) {
			menushowheyzapad ();
		}
		closetopad ();
	}

	/// <summary>
	/// Horizontal input. Velocity-driven vehicles only store the direction for FixedUpdate; every
	/// other vehicle sets the motor speed of each WheelJoint2D under it.
	/// </summary>
	public void movevehicle (float direction) {
		
			if (vehicles [vehicleindex].name == "Police Helicopter") {
			horizontaldirection = direction;

			} else if (vehicles [vehicleindex].name == "Cargo Helicopter") {
				horizontaldirection = direction;
			} else if (vehicles [vehicleindex].name == "Cargo Helicopter Car") {
				horizontaldirection = direction;
			} else if (vehicles [vehicleindex].name == "Water Helicopter") {
				horizontaldirection = direction;
			} else if (vehicles [vehicleindex].name == "Container Ship") {
				horizontaldirection = direction;
			} else if (vehicles [vehicleindex].name == "Container Ship Hook") {
				horizontaldirection = direction;
			} else if (vehicles [vehicleindex].name == "Tug Boat") {
				horizontaldirection = direction;
			} else if (vehicles [vehicleindex].name == "Barge Boat") {
				horizontaldirection = direction;
			} else {
				
				// Gets every wheel joint in the vehicle's hierarchy, so trailers or carriages
				// built under the same root get the same speed.
				var wheels = vehicles [vehicleindex].GetComponentsInChildren<WheelJoint2D> ();
				foreach (WheelJoint2D i in wheels) {

					// JointMotor2D is a struct, so the edited copy only takes effect when it is
					// assigned back to i.motor.
					JointMotor2D motor = i.motor;
					if (vehicles [vehicleindex].name == "Police Car") {
						// Each model has its own speed factor. Example: Police Car with direction
						// -1 gives -900; unlisted wheeled vehicles use 400.
						motor.motorSpeed = 900f * direction;
					} else if (vehicles [vehicleindex].name == "Gantry Crane Train") {
						motor.motorSpeed = 200f * direction;
					} else if (vehicles [vehicleindex].name == "Ambulance") {
						motor.motorSpeed = 500f * direction;
					} else if (vehicles [vehicleindex].name == "Car") {
						motor.motorSpeed = 600f * direction;
					} else if (vehicles [vehicleindex].name == "Pickup") {
						motor.motorSpeed = 500f * direction;
					} else if (vehicles [vehicleindex].name == "Tipper") {
						motor.motorSpeed = 450f * direction;
					} else if (vehicles [vehicleindex].name == "Cement Truck") {
						motor.motorSpeed = 400f * direction;
					} else if (vehicles [vehicleindex].name == "Road Roller") {
						motor.motorSpeed = 400f * direction;
					} else if (vehicles [vehicleindex].name == "Bulldozer") {
						motor.motorSpeed = 300f * direction;
					} else {
						motor.motorSpeed = 400f * direction;
					}

					i.motor = motor;
				}
			}
		
	}
		
	/// <summary>
	/// Moves control to the next vehicle in array order, wrapping from the last to index 0.
	/// </summary>
	public void switchvehicle () {

		oldtransform = vehicles [vehicleindex].transform;

		GameObject head = GameObject.Find ("Canvas").transform.Find ("Control button").Find ("head").gameObject;

		// Example with three vehicles: index 2 wraps to 0 and index 1 moves to 2. Both branches
		// stop the joystick and all motors first, because those calls act on
		// vehicles[vehicleindex] and must still reach the old vehicle.
		if (vehicleindex == (vehicles.Length - 1)) {
			head.GetComponent<Joystick> ().resetjoystick ();

			joint1action(0);
			joint2action(0);
			joint3action(0);

			movevehicle (0);
			vehicleindex = 0;

		} else {
			head.GetComponent<Joystick> ().resetjoystick ();
			joint1action(0);
			joint2action(0);
			joint3action(0);

			movevehicle (0);
			vehicleindex = vehicleindex + 1;
		}

		// Sets up the camera glide toward the new vehicle's body; FixedUpdate clears switchobj
		// when it arrives.
		newtransform=vehicles [vehicleindex].transform;
		switchobj = true;

		if (vehicles [vehicleindex].transform.name == "Tower Crane" || vehicles [vehicleindex].transform.name == "Gantry Crane" || vehicles [vehicleindex].transform.name == "Gantry Crane Train") {
			hidetopad ();
		} else {
			showtopad ();

		}

	}

	/// <summary>
	/// Copies only x from the vehicle's "body" child, so the camera keeps its own y and z.
	/// </summary>
	public void followcurrentobject()
	{
		if(followvehiclescript){
		currentobjecttransform = vehicles [vehicleindex].transform.Find ("body");
		Vector3 temp = transform.position;
		temp.x = currentobjecttransform.position.x;
		transform.position = temp;
		}

	}

	/// <summary>
	/// First joint control: boom or bucket hinge, bridge, forklift lift, helicopter climb or fire
	/// hose, chosen by vehicle name.
	/// </summary>
	public void joint1action (float direction) {
		// Vehicles outside this exclusion list must have a joint_sound1 component; any non-zero
		// direction raises its increase flag and zero clears it.
		if (vehicles [vehicleindex].name != "Ambulance" && vehicles [vehicleindex].name != "Cement Truck" && vehicles [vehicleindex].name != "Container Truck" && vehicles [vehicleindex].name != "Police Car" && vehicles [vehicleindex].name != "Car" && vehicles [vehicleindex].name != "Pickup" && vehicles [vehicleindex].name != "Road Roller" && vehicles [vehicleindex].name != "Trailer" && vehicles [vehicleindex].name != "Bus" && vehicles [vehicleindex].name != "Tower Crane" && vehicles [vehicleindex].name != "Locomotive" && vehicles [vehicleindex].name != "Gantry Crane" && vehicles [vehicleindex].name != "Gantry Crane Train" && vehicles [vehicleindex].name != "Tug Boat" && vehicles [vehicleindex].name != "Barge Boat" && vehicles [vehicleindex].name != "Container Ship" && vehicles [vehicleindex].name != "Container Ship Hook") {
			if (direction == 0) {
				vehicles [vehicleindex].GetComponent<joint_sound1> ().increase = false;
			} else {
				vehicles [vehicleindex].GetComponent<joint_sound1> ().increase = true;
			}
		}

		if (vehicles [vehicleindex].name == "Tipper") {
			HingeJoint2D joint = vehicles [vehicleindex].transform.Find ("body").gameObject.GetComponent<HingeJoint2D> ();

			// Orientation_script flips the motor sign when the vehicle faces the other way.
			// Example: direction 1 gives -15 when orientation is true and 15 when it is false.
			bool temporientation = vehicles [vehicleindex].transform.GetComponent<Orientation_script> ().orientation;

			JointMotor2D motor = joint.motor;
			if (temporientation) {
				motor.motorSpeed = -15f * direction;
			} else {
				motor.motorSpeed = 15f * direction;
			}

			joint.motor = motor;
		} else if (vehicles [vehicleindex].name == "Bascule Bridge") {
			HingeJoint2D joint = vehicles [vehicleindex].transform.Find ("body").gameObject.GetComponent<HingeJoint2D> ();
			JointMotor2D motor = joint.motor;
			motor.motorSpeed = -10f * direction;
			joint.motor = motor;
		}else if (vehicles [vehicleindex].name == "Excavator") {
			HingeJoint2D joint = vehicles [vehicleindex].transform.Find ("body").gameObject.GetComponent<HingeJoint2D> ();

			bool temporientation = vehicles [vehicleindex].transform.GetComponent<Orientation_script> ().orientation;

			JointMotor2D motor = joint.motor;
			if (temporientation) {
				motor.motorSpeed = -20f * direction;
			} else {
				motor.motorSpeed = 20f * direction;
			}

			joint.motor = motor;
		} else if (vehicles [vehicleindex].name == "Dredging Crane") {
			GameObject joint = vehicles [vehicleindex].transform.Find ("body1").gameObject;

			bool temporientation = vehicles [vehicleindex].transform.GetComponent<Orientation_script> ().orientation;

			JointMotor2D motor = joint.GetComponent<HingeJoint2D>().motor;
			if (temporientation) {
				motor.motorSpeed = -14f * direction;
			} else {
				// -14 times direction times -1 is 14 times direction, so Dredging Crane and Wharf
				// Crane reverse sign with orientation in the same way as the others.
				motor.motorSpeed = -14f * direction * -1;
			}

			joint.GetComponent<HingeJoint2D>().motor = motor;
		} else if (vehicles [vehicleindex].name == "Wharf Crane") {
			GameObject joint = vehicles [vehicleindex].transform.Find ("body1").gameObject;

			bool temporientation = vehicles [vehicleindex].transform.GetComponent<Orientation_script> ().orientation;

			JointMotor2D motor = joint.GetComponent<HingeJoint2D>().motor;
			if (temporientation) {
				motor.motorSpeed = -14f * direction;
			} else {
				motor.motorSpeed = -14f * direction * -1;
			}

			joint.GetComponent<HingeJoint2D>().motor = motor;
		}else if (vehicles [vehicleindex].name == "Bulldozer") {
			HingeJoint2D joint = vehicles [vehicleindex].transform.Find ("body").gameObject.GetComponent<HingeJoint2D> ();

			bool temporientation = vehicles [vehicleindex].transform.GetComponent<Orientation_script> ().orientation;

			JointMotor2D motor = joint.motor;
			if (temporientation) {
				motor.motorSpeed = -20f * direction;
			}else {
				motor.motorSpeed = -20f * direction*-1;
			}

			joint.motor = motor;
		}else if (vehicles [vehicleindex].name == "Telescopic Crane") {
			GameObject joint = vehicles [vehicleindex].transform.Find ("body1").gameObject;
			bool temporientation = vehicles [vehicleindex].transform.GetComponent<Orientation_script> ().orientation;

			if (temporientation) {
				HingeJoint2D tempjoint=joint.GetComponent<HingeJoint2D> ();
				JointMotor2D motor = tempjoint.motor;
				motor.motorSpeed = -8f * direction;
				tempjoint.motor = motor;
			} else if (!temporientation) {
				HingeJoint2D tempjoint=joint.GetComponent<HingeJoint2D> ();

				JointMotor2D motor = tempjoint.motor;
				motor.motorSpeed = 8f * direction;
				tempjoint.motor = motor;
			}

		}else if (vehicles [vehicleindex].name == "Telescopic Crane Train") {
			GameObject joint = vehicles [vehicleindex].transform.Find ("cab").gameObject;
			bool temporientation = vehicles [vehicleindex].transform.GetComponent<Orientation_script> ().orientation;

			if (temporientation) {
				HingeJoint2D tempjoint=joint.GetComponent<HingeJoint2D> ();
				JointMotor2D motor = tempjoint.motor;
				motor.motorSpeed = -8f * direction;
				tempjoint.motor = motor;
			} else if (!temporientation) {
				HingeJoint2D tempjoint=joint.GetComponent<HingeJoint2D> ();
				JointMotor2D motor = tempjoint.motor;
				motor.motorSpeed = 8f * direction;
				tempjoint.motor = motor;
			}

		}else if (vehicles [vehicleindex].name == "Self Loading Crane") {
			HingeJoint2D joint =  vehicles [vehicleindex].transform.Find ("cab").gameObject.GetComponent<HingeJoint2D> ();
			JointMotor2D motor = joint.motor;
			motor.motorSpeed = 15f * direction;
			joint.motor = motor;
		}else if (vehicles [vehicleindex].name == "Wrekking Ball") {
			GameObject joint = vehicles [vehicleindex].transform.Find ("body1").gameObject;
			bool temporientation = vehicles [vehicleindex].transform.GetComponent<Orientation_script> ().orientation;

			JointMotor2D motor = joint.GetComponent<HingeJoint2D>().motor;

			if (temporientation) {
				motor.motorSpeed = -12f * direction;
			} else {
				motor.motorSpeed = 12f * direction;
			}

			joint.GetComponent<HingeJoint2D>().motor = motor;

		}else if (vehicles [vehicleindex].name == "Forklift") {
			SliderJoint2D joint = vehicles [vehicleindex].transform.Find ("body").gameObject.GetComponent<SliderJoint2D> ();
			JointMotor2D motor = joint.motor;
			// The forklift lift is a slider joint moving at 1 per unit of input, unlike the hinge
			// speeds used elsewhere.
			motor.motorSpeed = 1f * direction;
			joint.motor = motor;
		} else if (vehicles [vehicleindex].name == "Police Helicopter") {
			// Stores the negated input; FixedUpdate scales it again by a negative factor, so
			// direction 1 gives a positive y velocity.
			verticaldirection = -direction;
		} else if (vehicles [vehicleindex].name == "Cargo Helicopter") {
			verticaldirection = -direction;
		} else if (vehicles [vehicleindex].name == "Cargo Helicopter Car") {
			verticaldirection = -direction;
		} else if (vehicles [vehicleindex].name == "Water Helicopter") {
			verticaldirection = -direction;
		} else if (vehicles [vehicleindex].name == "Firetruck") {
			HingeJoint2D joint = vehicles [vehicleindex].transform.Find ("body1").gameObject.GetComponent<HingeJoint2D> ();
			JointMotor2D motor = joint.motor;
			motor.motorSpeed = -20f * direction;
			joint.motor = motor;
		}



	}
		

	/// <summary>
	/// Second joint control: booms and slides such as the tower crane trolley, gantry legs and
	/// telescopic boom extension.
	/// </summary>
	public void joint2action (float direction) {
		// Vehicles outside this list must carry joint_sound2; its increase flag is true while
		// direction is non-zero.
		if (vehicles [vehicleindex].name != "Bulldozer" && vehicles [vehicleindex].name != "Ambulance" && vehicles [vehicleindex].name != "Cargo Helicopter" && vehicles [vehicleindex].name != "Cargo Helicopter Car" && vehicles [vehicleindex].name != "Police Helicopter" && vehicles [vehicleindex].name != "Water Helicopter" && vehicles [vehicleindex].name != "Cement Truck" && vehicles [vehicleindex].name != "Container Truck" && vehicles [vehicleindex].name != "Container Truck" && vehicles [vehicleindex].name != "Car" && vehicles [vehicleindex].name != "Car" && vehicles [vehicleindex].name != "Police Car" && vehicles [vehicleindex].name != "Firetruck" && vehicles [vehicleindex].name != "Forklift" && vehicles [vehicleindex].name != "Pickup" && vehicles [vehicleindex].name != "Tipper" && vehicles [vehicleindex].name != "Road Roller" && vehicles [vehicleindex].name != "Trailer" && vehicles [vehicleindex].name != "Bus" && vehicles [vehicleindex].name != "Bascule Bridge" && vehicles [vehicleindex].name != "Tug Boat" && vehicles [vehicleindex].name != "Barge Boat" && vehicles [vehicleindex].name != "Container Ship" && vehicles [vehicleindex].name != "Container Ship Hook" && vehicles [vehicleindex].name != "Locomotive") {
			if (direction == 0) {
				vehicles [vehicleindex].GetComponent<joint_sound2> ().increase = false;
			} else {
				vehicles [vehicleindex].GetComponent<joint_sound2> ().increase = true;
			}
		}

		if (vehicles [vehicleindex].name == "Tower Crane") {
			SliderJoint2D joint = vehicles [vehicleindex].transform.Find ("arm").gameObject.GetComponent<SliderJoint2D> ();
			JointMotor2D motor = joint.motor;
			motor.motorSpeed = 3f * direction;
			joint.motor = motor;
		}else if (vehicles [vehicleindex].name == "Gantry Crane") {
			SliderJoint2D joint = vehicles [vehicleindex].transform.Find ("leg1").gameObject.GetComponent<SliderJoint2D> ();
			JointMotor2D motor = joint.motor;
			motor.motorSpeed = 2.5f * direction;
			joint.motor = motor;
		}else if (vehicles [vehicleindex].name == "Excavator") {
			HingeJoint2D joint = vehicles [vehicleindex].transform.Find ("back_boom").gameObject.GetComponent<HingeJoint2D> ();
			bool temporientation = vehicles [vehicleindex].transform.GetComponent<Orientation_script> ().orientation;

			JointMotor2D motor = joint.motor;
			// Here both orientations give the same speed, so this joint does not reverse with
			// facing direction.
			if (temporientation) {
				motor.motorSpeed = 25f * direction;
			} else {
				motor.motorSpeed = 25f * direction;
			}

			joint.motor = motor;
		}else if (vehicles [vehicleindex].name == "Gantry Crane Train") {
			SliderJoint2D joint = vehicles [vehicleindex].transform.Find ("leg1").gameObject.GetComponent<SliderJoint2D> ();
			JointMotor2D motor = joint.motor;
			motor.motorSpeed = 2.5f * direction;
			joint.motor = motor;
		}else if (vehicles [vehicleindex].name == "Dredging Crane") {
			GameObject joint = vehicles [vehicleindex].transform.Find ("back_boom").gameObject;

			bool temporientation = vehicles [vehicleindex].transform.GetComponent<Orientation_script> ().orientation;

			JointMotor2D motor = joint.GetComponent<HingeJoint2D>().motor;
			if (temporientation) {
				motor.motorSpeed = 14f * direction;
			} else {
				motor.motorSpeed = 14f * direction;
			}

			joint.GetComponent<HingeJoint2D>().motor = motor;
		}else if (vehicles [vehicleindex].name == "Wharf Crane") {
			GameObject joint = vehicles [vehicleindex].transform.Find ("back_boom").gameObject;

			bool temporientation = vehicles [vehicleindex].transform.GetComponent<Orientation_script> ().orientation;

			JointMotor2D motor = joint.GetComponent<HingeJoint2D>().motor;
			if (temporientation) {
				motor.motorSpeed = 14f * direction;
			} else {
				motor.motorSpeed = 14f * direction;
			}

			joint.GetComponent<HingeJoint2D>().motor = motor;
		}else if (vehicles [vehicleindex].name == "Telescopic Crane") {
			GameObject joint = vehicles [vehicleindex].transform.Find ("mainboom").gameObject;
			bool temporientation = vehicles [vehicleindex].transform.GetComponent<Orientation_script> ().orientation;

			if (temporientation) {
				SliderJoint2D tempjoint=joint.GetComponent<SliderJoint2D> ();
				JointMotor2D motor = tempjoint.motor;
				motor.motorSpeed = 2.2f * direction;
				tempjoint.motor = motor;
			} else if (!temporientation) {
				SliderJoint2D tempjoint = joint.GetComponent<SliderJoint2D> ();
				JointMotor2D motor = tempjoint.motor;

				motor.motorSpeed = 2.2f * direction;
				tempjoint.motor = motor;
			}
		}else if (vehicles [vehicleindex].name == "Wrekking Ball") {
			GameObject joint = vehicles [vehicleindex].transform.Find ("mainboom").gameObject;
			bool temporientation = vehicles [vehicleindex].transform.GetComponent<Orientation_script> ().orientation;

			if (temporientation) {
				SliderJoint2D tempjoint=joint.GetComponent<SliderJoint2D> ();
				JointMotor2D motor = tempjoint.motor;
				motor.motorSpeed = 2.2f * direction;
				tempjoint.motor = motor;
			} else if (!temporientation) {
				SliderJoint2D tempjoint=joint.GetComponent<SliderJoint2D> ();
				JointMotor2D motor = tempjoint.motor;
				motor.motorSpeed = 2.2f * direction;
				tempjoint.motor = motor;
			}
		}else if (vehicles [vehicleindex].name == "Telescopic Crane Train") {
			GameObject joint = vehicles [vehicleindex].transform.Find ("mainboom").gameObject;
			bool temporientation = vehicles [vehicleindex].transform.GetComponent<Orientation_script> ().orientation;

			if (temporientation) {
				SliderJoint2D tempjoint=joint.GetComponent<SliderJoint2D> ();
				JointMotor2D motor = tempjoint.motor;
				motor.motorSpeed = 2.2f * direction;
				tempjoint.motor = motor;
			} else if (!temporientation) {
				SliderJoint2D tempjoint=joint.GetComponent<SliderJoint2D> ();
				JointMotor2D motor = tempjoint.motor;
				motor.motorSpeed = 2.2f * direction;
				tempjoint.motor = motor;
			}
		}else if (vehicles [vehicleindex].name == "Self Loading Crane") {
			SliderJoint2D joint = vehicles [vehicleindex].transform.Find ("mainboom").gameObject.GetComponent<SliderJoint2D> ();
			JointMotor2D motor = joint.motor;
			motor.motorSpeed = 1.75f * direction;
			joint.motor = motor;
		}
	

	}
		

	/// <summary>
	/// Third joint control: front booms, blades, and the winch state of the line-driven hooks.
	/// </summary>
	public void joint3action (float direction) {
		// Only vehicles outside this list touch joint_sound3, so any other vehicle needs that
		// component.
		if (vehicles [vehicleindex].name != "Ambulance" && vehicles [vehicleindex].name != "Cargo Helicopter" && vehicles [vehicleindex].name != "Cargo Helicopter Car" && vehicles [vehicleindex].name != "Police Helicopter" && vehicles [vehicleindex].name != "Cement Truck" && vehicles [vehicleindex].name != "Container Truck" && vehicles [vehicleindex].name != "Container Truck" && vehicles [vehicleindex].name != "Car" && vehicles [vehicleindex].name != "Police Car" && vehicles [vehicleindex].name != "Firetruck" && vehicles [vehicleindex].name != "Forklift" && vehicles [vehicleindex].name != "Pickup" && vehicles [vehicleindex].name != "Tipper" && vehicles [vehicleindex].name != "Road Roller" && vehicles [vehicleindex].name != "Wrekking Ball" && vehicles [vehicleindex].name != "Wharf Crane" && vehicles [vehicleindex].name != "Trailer" && vehicles [vehicleindex].name != "Telescopic Crane" && vehicles [vehicleindex].name != "Telescopic Crane Train" && vehicles [vehicleindex].name != "Self Loading Crane" && vehicles [vehicleindex].name != "Bus" && vehicles [vehicleindex].name != "Tower Crane" && vehicles [vehicleindex].name != "Locomotive" && vehicles [vehicleindex].name != "Gantry Crane" && vehicles [vehicleindex].name != "Gantry Crane Train" && vehicles [vehicleindex].name != "Tug Boat" && vehicles [vehicleindex].name != "Barge Boat" && vehicles [vehicleindex].name != "Container Ship" && vehicles [vehicleindex].name != "Bascule Bridge" && vehicles [vehicleindex].name != "Container Ship Hook") {
			if (direction == 0) {
				vehicles [vehicleindex].GetComponent<joint_sound3> ().increase = false;
			} else {
				vehicles [vehicleindex].GetComponent<joint_sound3> ().increase = true;
			}
		}

		if (vehicles [vehicleindex].name == "Excavator") {
			HingeJoint2D joint = vehicles [vehicleindex].transform.Find ("front_boom").gameObject.GetComponent<HingeJoint2D> ();
			bool temporientation = vehicles [vehicleindex].transform.GetComponent<Orientation_script> ().orientation;

			JointMotor2D motor = joint.motor;
			if (temporientation) {
				motor.motorSpeed = -45f * direction;
			} else {
				motor.motorSpeed = 45f * direction;
			}

			joint.motor = motor;
		}else if (vehicles [vehicleindex].name == "Dredging Crane") {
			GameObject joint = vehicles [vehicleindex].transform.Find ("front_boom").gameObject;

			bool temporientation = vehicles [vehicleindex].transform.GetComponent<Orientation_script> ().orientation;

			JointMotor2D motor = joint.GetComponent<HingeJoint2D>().motor;
			if (temporientation) {
				motor.motorSpeed = -40f * direction;
			} else {
				motor.motorSpeed = -40f * direction * -1;
			}

			joint.GetComponent<HingeJoint2D>().motor = motor;
		} else if (vehicles [vehicleindex].name == "Self Loading Crane") {
			GameObject joint =  vehicles [vehicleindex].transform.Find ("pulley").gameObject;
			// The winch reads localdirection from linerendererclass. Only -1, 0 and 1 are copied,
			// so a fractional input leaves the previous value running.
			if (direction == 1) {
				joint.GetComponent<linerendererclass> ().localdirection = 1;
			} else if (direction == -1) {
				joint.GetComponent<linerendererclass> ().localdirection = -1;
			} else if (direction == 0) {
				joint.GetComponent<linerendererclass> ().localdirection = 0;
			}
		}else if (vehicles [vehicleindex].name == "Container Ship Hook") {
			GameObject joint =  vehicles [vehicleindex].transform.Find ("arm").gameObject;
			if (direction == 1) {
				joint.GetComponent<linerendererclass> ().localdirection = 1;
			} else if (direction == -1) {
				joint.GetComponent<linerendererclass> ().localdirection = -1;
			} else if (direction == 0) {
				joint.GetComponent<linerendererclass> ().localdirection = 0;
			}
		}else if (vehicles [vehicleindex].name == "Tower Crane") {
			GameObject joint =  vehicles [vehicleindex].transform.Find ("body").gameObject;
			if (direction == 1) {
				joint.GetComponent<linerendererclass> ().localdirection = 1;
			} else if (direction == -1) {
				joint.GetComponent<linerendererclass> ().localdirection = -1;
			} else if (direction == 0) {
				joint.GetComponent<linerendererclass> ().localdirection = 0;
			}
		}else if (vehicles [vehicleindex].name == "Gantry Crane Train") {
			GameObject joint =  vehicles [vehicleindex].transform.Find ("body").gameObject;
			if (direction == 1) {
				joint.GetComponent<linerendererclass> ().localdirection = 1;
			} else if (direction == -1) {
				joint.GetComponent<linerendererclass> ().localdirection = -1;
			} else if (direction == 0) {
				joint.GetComponent<linerendererclass> ().localdirection = 0;
			}
		}else if (vehicles [vehicleindex].name == "Bulldozer") {
			GameObject joint = vehicles [vehicleindex].transform.Find ("arm").gameObject;

			bool temporientation = vehicles [vehicleindex].transform.GetComponent<Orientation_script> ().orientation;

			JointMotor2D motor = joint.GetComponent<HingeJoint2D>().motor;
			if (temporientation) {
				motor.motorSpeed = -40f * direction;
			}
			else {
				motor.motorSpeed = -40f * direction*-1;
			}

			joint.GetComponent<HingeJoint2D>().motor = motor;
		}else if (vehicles [vehicleindex].name == "Wrekking Ball") {
			GameObject joint =  vehicles [vehicleindex].transform.Find ("arm").gameObject;
			if (direction == 1) {
				joint.GetComponent<linerendererclass> ().localdirection = 1;
			} else if (direction == -1) {
				joint.GetComponent<linerendererclass> ().localdirection = -1;
			} else if (direction == 0) {
				joint.GetComponent<linerendererclass> ().localdirection = 0;
			}
		}else if (vehicles [vehicleindex].name == "Telescopic Crane") {
			GameObject joint =  vehicles [vehicleindex].transform.Find ("body2").gameObject;
			if (direction == 1) {
				joint.GetComponent<linerendererclass> ().localdirection = 1;
			} else if (direction == -1) {
				joint.GetComponent<linerendererclass> ().localdirection = -1;
			} else if (direction == 0) {
				joint.GetComponent<linerendererclass> ().localdirection = 0;
			}
		}else if (vehicles [vehicleindex].name == "Telescopic Crane Train") {
			GameObject joint =  vehicles [vehicleindex].transform.Find ("body2").gameObject;
			if (direction == 1) {
				joint.GetComponent<linerendererclass> ().localdirection = 1;
			} else if (direction == -1) {
				joint.GetComponent<linerendererclass> ().localdirection = -1;
			} else if (direction == 0) {
				joint.GetComponent<linerendererclass> ().localdirection = 0;
			}
		}else if (vehicles [vehicleindex].name == "Cargo Helicopter") {
			GameObject joint = vehicles [vehicleindex].transform.Find ("body").gameObject;
			if (direction == 1) {
				joint.GetComponent<linerendererclass> ().localdirection = 1;
			} else if (direction == -1) {
				joint.GetComponent<linerendererclass> ().localdirection = -1;
			} else if (direction == 0) {
				joint.GetComponent<linerendererclass> ().localdirection = 0;
			}
		}else if (vehicles [vehicleindex].name == "Container Ship Hook") {
			GameObject joint = vehicles [vehicleindex].transform.Find ("arm").gameObject;
			if (direction == 1) {
				joint.GetComponent<linerendererclass> ().localdirection = 1;
			} else if (direction == -1) {
				joint.GetComponent<linerendererclass> ().localdirection = -1;
			} else if (direction == 0) {
				joint.GetComponent<linerendererclass> ().localdirection = 0;
			}
		} else if (vehicles [vehicleindex].name == "Cargo Helicopter Car") {
			GameObject joint =  vehicles [vehicleindex].transform.Find ("body").gameObject;
			if (direction == 1) {
				joint.GetComponent<linerendererclass> ().localdirection = 1;
			} else if (direction == -1) {
				joint.GetComponent<linerendererclass> ().localdirection = -1;
			} else if (direction == 0) {
				joint.GetComponent<linerendererclass> ().localdirection = 0;
			}
		}else if (vehicles [vehicleindex].name == "Gantry Crane") {
			GameObject joint =  vehicles [vehicleindex].transform.Find ("body").gameObject;
			if (direction == 1) {
				joint.GetComponent<linerendererclass> ().localdirection = 1;
			} else if (direction == -1) {
				joint.GetComponent<linerendererclass> ().localdirection = -1;
			} else if (direction == 0) {
				joint.GetComponent<linerendererclass> ().localdirection = 0;
			}
		} else if (vehicles [vehicleindex].name == "Water Helicopter") {
			HingeJoint2D joint = vehicles [vehicleindex].transform.Find ("body1").gameObject.GetComponent<HingeJoint2D> ();
			JointMotor2D motor = joint.motor;
			motor.motorSpeed = -20f * direction;
			joint.motor = motor;
		}

	}

	/// <summary>
	/// Hook button: attaches or releases hooks through hook_script.jointaction, or toggles water
	/// spray or cement pour, chosen by vehicle name.
	/// </summary>
	public void jointhookaction ()
	{
		if (vehicles [vehicleindex].name == "Telescopic Crane") {
			vehicles [vehicleindex].transform.Find ("body").gameObject.GetComponent<hook_script> ().jointaction ();
		} else if (vehicles [vehicleindex].name == "Telescopic Crane Train") {
			vehicles [vehicleindex].transform.Find ("body").gameObject.GetComponent<hook_script> ().jointaction ();
		} else if (vehicles [vehicleindex].name == "Self Loading Crane") {
			vehicles [vehicleindex].transform.Find ("body").gameObject.GetComponent<hook_script> ().jointaction ();
		} else if (vehicles [vehicleindex].name == "Container Ship Hook") {
			vehicles [vehicleindex].transform.Find ("body").gameObject.GetComponent<hook_script> ().jointaction ();
		} else if (vehicles[vehicleindex].name == "Tower Crane") {
			vehicles [vehicleindex].transform.Find ("hook").gameObject.GetComponent<hook_script> ().jointaction ();
		} else if (vehicles[vehicleindex].name == "Wharf Crane") {
			vehicles [vehicleindex].transform.Find ("body").gameObject.GetComponent<hook_script> ().jointaction ();
		} else if (vehicles[vehicleindex].name == "Gantry Crane") {
			// Gantry cranes have two joint points, and each one is toggled.
			vehicles [vehicleindex].transform.Find ("hook").Find ("jointpoint1").gameObject.GetComponent<hook_script> ().jointaction ();
			vehicles [vehicleindex].transform.Find ("hook").Find ("jointpoint2").gameObject.GetComponent<hook_script> ().jointaction ();
		} else if (vehicles[vehicleindex].name == "Gantry Crane Train") {
			vehicles [vehicleindex].transform.Find ("hook").Find ("jointpoint1").gameObject.GetComponent<hook_script> ().jointaction ();
			vehicles [vehicleindex].transform.Find ("hook").Find ("jointpoint2").gameObject.GetComponent<hook_script> ().jointaction ();
		} else if (vehicles [vehicleindex].name == "Cargo Helicopter") {
			vehicles [vehicleindex].transform.Find ("hook").gameObject.GetComponent<hook_script> ().jointaction ();
		} else if (vehicles [vehicleindex].name == "Firetruck") {
			GameObject water = vehicles [vehicleindex].transform.Find ("body").Find ("water").gameObject;


			// Toggles spray; changehookbuttonstate reads the same emmission flag to color the drop
			// button.
			if (water.GetComponent<watercannon_script> ().emmission) {
				water.GetComponent<watercannon_script> ().emmission = false;
			} else {
				water.GetComponent<watercannon_script> ().emmission = true;
			}



		} else if (vehicles [vehicleindex].name == "Water Helicopter") {
			GameObject water = vehicles [vehicleindex].transform.Find ("body").Find ("water").gameObject;

			if (water.GetComponent<watercannon_script> ().emmission) {
				water.GetComponent<watercannon_script> ().emmission = false;
			} else {
				water.GetComponent<watercannon_script> ().emmission = true;
			}

		} else if (vehicles [vehicleindex].name == "Cement Truck") {
			GameObject cement = vehicles [vehicleindex].transform.Find ("cement").gameObject;

			if (cement.GetComponent<cement_mixer_script> ().pour) {
				cement.GetComponent<cement_mixer_script> ().pour = false;
			} else {
				cement.GetComponent<cement_mixer_script> ().pour = true;
			}
		}

	}

	/// <summary>
	/// Activates the checkpoint at index and shows its mission text and character. Vehicle controls
	/// stop first, because the mission box covers play.
	/// </summary>
	public void movetonextcheckpoint(int index){

		if (index < checkpoints.Length) {
			pausestopallactions ();
			checkpoints [index].gameObject.SetActive (true);
			GameObject.Find ("Canvas").transform.Find ("Mission Box").gameObject.SetActive(true);

			// Resetting i to 0 presumably restarts the Typewriter, and displaymissionbox keeps the
			// box active through Update.
			GameObject.Find ("Canvas").transform.Find ("Mission Box").Find("mission box").Find("mission text").GetComponent<Typewriter>().i=0;
			GameObject.Find ("Canvas").transform.Find ("Mission Box").Find("mission box").Find("mission text").GetComponent<Typewriter>().displaymissionbox=true;
			GameObject.Find ("Canvas").transform.Find ("Mission Box").Find ("mission box").Find ("mission text").GetComponent<Typewriter> ().DisplayText = checkpoints [index].gameObject.GetComponent<checkpoint_script> ().missionstring;

			GameObject.Find ("Canvas").transform.Find ("Mission Box").Find ("mission box").Find ("character").gameObject.GetComponent<Image>().enabled=true;

			GameObject.Find ("Canvas").transform.Find ("Mission Box").Find ("mission box").Find ("character").gameObject.GetComponent<Image>().sprite=checkpoints[index].gameObject.GetComponent<checkpoint_script>().character;
			GameObject.Find ("Canvas").transform.Find ("Mission Box").Find ("mission box").Find ("mission text").GetComponent<Text> ().alignment = TextAnchor.UpperLeft;
			// Restores the left-aligned layout and the x saved in Start, undoing intermediatebox's
			// centering.
			GameObject.Find ("Canvas").transform.Find ("Mission Box").Find ("mission box").Find ("mission text").GetComponent<RectTransform>().anchoredPosition = new Vector3 (anchoredtextxposition, 0, 0);

		}
	}

	/// <summary>
	/// Hides the controls, shows the pause menu and freezes time by setting timeScale to 0.
	/// </summary>
	public void createpausemenu()
	{
		if (displaymissionsuccessfulwindow==false || displaygameoverwindow == false) {

			GameObject.Find ("Canvas").transform.Find ("Control button").gameObject.SetActive (false);
			GameObject.Find ("Canvas").transform.Find ("Pause Menu").gameObject.SetActive (true);
			pausestate = true;
			Time.timeScale = 0;
			displaypausewindow = true;
		}
	}

	/// <summary>
	/// Opens the success menu once, as long as game over is not showing. It stops all coroutines,
	/// including pending success checks and any level load coroutine, then records progress through
	/// nextlevel.
	/// </summary>
	public void createpmissionsuccessfulmenu()
	{
		if (!displaygameoverwindow) {
			masterstop = true;
			pausestopallactions ();
			StopAllCoroutines ();
			GameObject.Find ("Canvas").transform.Find ("Control button").gameObject.SetActive (false);
			GameObject.Find ("Canvas").transform.Find ("Mission Successful Menu").gameObject.SetActive (true);
			pausestate = true;
			Time.timeScale = 0;
			displaymissionsuccessfulwindow = true;
			nextlevel ();
		}
	}

	/// <summary>
	/// Opens the game-over menu once; the video child is hidden on each opening.
	/// </summary>
	public void creategameovermenu()
	{
		if (displaygameoverwindow == false) {
			pausestopallactions ();
			GameObject.Find ("Canvas").transform.Find ("Control button").gameObject.SetActive (false);
			GameObject.Find ("Canvas").transform.Find ("Gameover Menu").gameObject.SetActive (true);
			GameObject.Find ("Canvas").transform.Find ("Gameover Menu").Find("video").gameObject.SetActive (false);
			pausestate = true;
			Time.timeScale = 0;
			displaygameoverwindow = true;
		}
	}

	/// <summary>
	/// Only acts if the pause menu is open. Controls come back only when no mission box is pending,
	/// and the banner state is reapplied for the current vehicle.
	/// </summary>
	public void destroypausemenu()
	{
		
		if (displaypausewindow) {
			if (!GameObject.Find ("Canvas").transform.Find ("Mission Box").Find ("mission box").Find ("mission text").GetComponent<Typewriter> ().displaymissionbox) {
				GameObject.Find ("Canvas").transform.Find ("Control button").gameObject.SetActive (true);
			}
			GameObject.Find ("Canvas").transform.Find ("Pause Menu").gameObject.SetActive (false);
			pausestate = false;
			Time.timeScale = 1;
			displaypausewindow = false;
			// Zeroes all inputs after unpausing, so a control held while the menu opened does not
			// keep driving.
			pausestopallactions ();
			if (vehicles [vehicleindex].transform.name == "Tower Crane" || vehicles [vehicleindex].transform.name == "Gantry Crane" || vehicles [vehicleindex].transform.name == "Gantry Crane Train") {
				hidetopad ();
			} else {
				showtopad ();

			}

		}
	}

	public void destroymissionsuccessfulmenu()
	{
		GameObject.Find ("Canvas").transform.Find ("Control button").gameObject.SetActive (true);		
		GameObject.Find ("Canvas").transform.Find ("Mission Successful Menu").gameObject.SetActive (false);
		pausestate = false;
		Time.timeScale = 1;
	}

	/// <summary>
	/// Reopens the controls and sets timeScale back to 1; Update calls this before loading after a
	/// rewarded video.
	/// </summary>
	public void destroygameovermenu()
	{
		GameObject.Find ("Canvas").transform.Find ("Control button").gameObject.SetActive (true);	
		GameObject.Find ("Canvas").transform.Find ("Gameover Menu").gameObject.SetActive (false);
		pausestate = false;
		Time.timeScale = 1;
	}

	/// <summary>
	/// Lowers the stored gamecount by one before reloading, so the next Start's increment leaves it
	/// unchanged. Example: stored 5 becomes 4 and Start makes it 5 again; the field now holds 5, so
	/// OnDestroy shows no interstitial.
	/// </summary>
	public void restartlevel()
	{
		gamecount = PlayerPrefs.GetInt ("gamecount");
		PlayerPrefs.SetInt ("gamecount", gamecount - 1);

		StartCoroutine (loadlevelsound (Application.loadedLevelName));
	}

	public void openfacebooklike()
	{
		
		if (Application.loadedLevelName == "City_Level_2" || Application.loadedLevelName == "City_Level_4" || Application.loadedLevelName == "City_Level_6" || Application.loadedLevelName == "City_Level_8" || Application.loadedLevelName == "City_Level_10" || Application.loadedLevelName == "City_Level_12" || Application.loadedLevelName == "City_Level_14" || Application.loadedLevelName == "Nuclear_Level_2" || Application.loadedLevelName == "Nuclear_Level_4" || Application.loadedLevelName == "Nuclear_Level_6" || Application.loadedLevelName == "Nuclear_Level_8" || Application.loadedLevelName == "Nuclear_Level_10" || Application.loadedLevelName == "Nuclear_Level_12" || Application.loadedLevelName == "Nuclear_Level_14" || Application.loadedLevelName == "Docks_Level_2" || Application.loadedLevelName == "Docks_Level_4" || Application.loadedLevelName == "Docks_Level_6" || Application.loadedLevelName == "Docks_Level_8" || Application.loadedLevelName == "Docks_Level_10" || Application.loadedLevelName == "Docks_Level_12" || Application.loadedLevelName == "Docks_Level_14" || Application.loadedLevelName == "Jungle_Level_2" || Application.loadedLevelName == "Jungle_Level_4" || Application.loadedLevelName == "Jungle_Level_6" || Application.loadedLevelName == "Jungle_Level_8" || Application.loadedLevelName == "Jungle_Level_10" || Application.loadedLevelName == "Jungle_Level_12" || Application.loadedLevelName == "Jungle_Level_14" || Application.loadedLevelName == "Desert_Level_2" || Application.loadedLevelName == "Desert_Level_4" || Application.loadedLevelName == "Desert_Level_6" || Application.loadedLevelName == "Desert_Level_8" || Application.loadedLevelName == "Desert_Level_10" || Application.loadedLevelName == "Desert_Level_12" || Application.loadedLevelName == "Desert_Level_14") {

			replacefbliketoshare ();

		}
	}

	/// <summary>
	/// Sets per-vehicle button visibility every frame: hook button, third-joint buttons, left and
	/// right arrows, joystick, and the icon on the hook button.
	/// </summary>
	public void displaycontrols()
	{
		if (vehicles [vehicleindex].name == "Gantry Crane" || vehicles [vehicleindex].name == "Gantry Crane Train" || vehicles [vehicleindex].name == "Cargo Helicopter" || vehicles [vehicleindex].name == "Firetruck" || vehicles [vehicleindex].name == "Self Loading Crane" || vehicles [vehicleindex].name == "Telescopic Crane" || vehicles [vehicleindex].name == "Telescopic Crane Train" || vehicles [vehicleindex].name == "Tower Crane" || vehicles [vehicleindex].name == "Water Helicopter"|| vehicles [vehicleindex].name == "Wharf Crane" || vehicles [vehicleindex].name == "Cement Truck" || vehicles [vehicleindex].name == "Container Ship Hook") {

			GameObject.Find ("Canvas").transform.Find ("Control button").Find ("jointhook").gameObject.SetActive (true);
		} else {
			GameObject.Find ("Canvas").transform.Find ("Control button").Find ("jointhook").gameObject.SetActive (false);
		}

		if (vehicles [vehicleindex].name == "Gantry Crane" || vehicles [vehicleindex].name == "Gantry Crane Train" || vehicles [vehicleindex].name == "Bulldozer" || vehicles [vehicleindex].name == "Cargo Helicopter" || vehicles [vehicleindex].name == "Cargo Helicopter Car" || vehicles [vehicleindex].name == "Dredging Crane" || vehicles [vehicleindex].name == "Excavator" || vehicles [vehicleindex].name == "Self Loading Crane" || vehicles [vehicleindex].name == "Telescopic Crane" || vehicles [vehicleindex].name == "Telescopic Crane Train" || vehicles [vehicleindex].name == "Tower Crane" || vehicles [vehicleindex].name == "Water Helicopter" || vehicles [vehicleindex].name == "Wrekking Ball" || vehicles [vehicleindex].name == "Container Ship Hook") {

			GameObject.Find ("Canvas").transform.Find ("Control button").Find ("joint3Up").gameObject.SetActive (true);
			GameObject.Find ("Canvas").transform.Find ("Control button").Find ("joint3Down").gameObject.SetActive (true);
		} else {
			GameObject.Find ("Canvas").transform.Find ("Control button").Find ("joint3Up").gameObject.SetActive (false);
			GameObject.Find ("Canvas").transform.Find ("Control button").Find ("joint3Down").gameObject.SetActive (false);
		}
		
		if (vehicles [vehicleindex].name == "Gantry Crane" || vehicles [vehicleindex].name == "Bascule Bridge" || vehicles [vehicleindex].name == "Dredging Crane" || vehicles [vehicleindex].name == "Telescopic Crane Train" || vehicles [vehicleindex].name == "Tower Crane"|| vehicles [vehicleindex].name == "Wharf Crane" || vehicles [vehicleindex].name == "Container Ship Hook") {

			GameObject.Find ("Canvas").transform.Find ("Control button").Find ("Left").gameObject.SetActive (false);
			GameObject.Find ("Canvas").transform.Find ("Control button").Find ("Right").gameObject.SetActive (false);
		} else {
			GameObject.Find ("Canvas").transform.Find ("Control button").Find ("Left").gameObject.SetActive (true);
			GameObject.Find ("Canvas").transform.Find ("Control button").Find ("Right").gameObject.SetActive (true);
		}

		if (vehicles [vehicleindex].name == "Ambulance" || vehicles [vehicleindex].name == "Barge Boat" || vehicles [vehicleindex].name == "Cement Truck" || vehicles [vehicleindex].name == "Container Ship" || vehicles [vehicleindex].name == "Container Truck" || vehicles [vehicleindex].name == "Trailer" || vehicles [vehicleindex].name == "Pickup" || vehicles [vehicleindex].name == "Road Roller" || vehicles [vehicleindex].name == "Tug Boat" || vehicles [vehicleindex].name == "Barge Boat"|| vehicles [vehicleindex].name == "Police Car" || vehicles [vehicleindex].name == "Car" || vehicles [vehicleindex].name == "Locomotive" || vehicles [vehicleindex].name == "Bus" || vehicles [vehicleindex].name == "Container Ship Hook") {

			GameObject.Find ("Canvas").transform.Find ("Control button").Find ("joystick").gameObject.SetActive (false);
			GameObject.Find ("Canvas").transform.Find ("Control button").Find ("head").gameObject.SetActive (false);
		} else {
			GameObject.Find ("Canvas").transform.Find ("Control button").Find ("joystick").gameObject.SetActive (true);
			GameObject.Find ("Canvas").transform.Find ("Control button").Find ("head").gameObject.SetActive (true);
		}

		// The hook button shows one icon: cone for the cement truck, drop for water vehicles, hook
		// for all others.
		if (vehicles [vehicleindex].name == "Cement Truck") {
			GameObject.Find ("Canvas").transform.Find ("Control button").Find ("jointhook").Find ("cone").gameObject.SetActive (true);
			GameObject.Find ("Canvas").transform.Find ("Control button").Find ("jointhook").Find ("drop").gameObject.SetActive (false);
			GameObject.Find ("Canvas").transform.Find ("Control button").Find ("jointhook").Find ("hook").gameObject.SetActive (false);

		}else if (vehicles [vehicleindex].name == "Water Helicopter" || vehicles [vehicleindex].name == "Firetruck") {
			GameObject.Find ("Canvas").transform.Find ("Control button").Find ("jointhook").Find ("drop").gameObject.SetActive (true);
			GameObject.Find ("Canvas").transform.Find ("Control button").Find ("jointhook").Find ("hook").gameObject.SetActive (false);
			GameObject.Find ("Canvas").transform.Find ("Control button").Find ("jointhook").Find ("cone").gameObject.SetActive (false);
		} else {
			GameObject.Find ("Canvas").transform.Find ("Control button").Find ("jointhook").Find ("drop").gameObject.SetActive (false);
			GameObject.Find ("Canvas").transform.Find ("Control button").Find ("jointhook").Find ("hook").gameObject.SetActive (true);
			GameObject.Find ("Canvas").transform.Find ("Control button").Find ("jointhook").Find ("cone").gameObject.SetActive (false);

		}
	}

	/// <summary>
	/// Keeps the value read before the increment in the field, so topad and OnDestroy see the
	/// pre-increment count.
	/// </summary>
	public void incrementgamecount()
	{
		gamecount = PlayerPrefs.GetInt ("gamecount");
		PlayerPrefs.SetInt ("gamecount", gamecount + 1);
	}

	/// <summary>
	/// Shows the interstitial at most once per instance, and only when it has finished loading.
	/// </summary>
	public void menushowheyzapad()
	{
		if (PlayerPrefs.GetInt ("Adfree") == 0) {
			
			if (!adshown) {
				adshown = true;
				// interstitial is created only by RequestInterstitial under the same Adfree check,
				// so it exists whenever this line runs.
				if (interstitial.IsLoaded ()) {
					interstitial.Show ();

				}
			}
		}
	}

	/// <summary>
	/// Builds and starts loading the interstitial so it can be ready by the time OnDestroy asks for
	/// it.
	/// </summary>
	private void RequestInterstitial()
	{
		if (PlayerPrefs.GetInt ("Adfree") == 0) {
			string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_AD_UNIT_ID";

			// Create an interstitial.
			interstitial = new InterstitialAd (adUnitId);
			AdRequest request = new AdRequest.Builder ().Build ();
			// Load an interstitial ad
			interstitial.LoadAd (request);
		}
	}
		
    /// <summary>
    /// Creates and loads the top-right banner. Desert_Level_13 gets none, and closetopad, hidetopad
    /// and showtopad skip that level to match.
    /// </summary>
    private void topad () {

	
		if (PlayerPrefs.GetInt ("Adfree") == 0) {
			string adUnitId;
			// Both parities pick the same unit id string here, so the parity has no effect on
			// which banner loads.
			if (gamecount % 2 == 0) {
				adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_AD_UNIT_ID";
			} else {
				adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_AD_UNIT_ID";

			}

			// adSize is built but not passed on; the banner uses AdSize.Banner.
			AdSize adSize = new AdSize (250, 40);
		
			if (Application.loadedLevelName != "Desert_Level_13") {
				topbannerView = new BannerView (adUnitId, AdSize.Banner, AdPosition.TopRight);
				AdRequest request = new AdRequest.Builder ().Build ();
				topbannerView.LoadAd (request);
			}
		}

    }

    private void closetopad () {

		if (PlayerPrefs.GetInt ("Adfree") == 0) {

			if (Application.loadedLevelName != "Desert_Level_13") {
				topbannerView.Destroy ();
			}
		}

    }

	private void hidetopad () {
		if (PlayerPrefs.GetInt ("Adfree") == 0) {
			// City_Level_1 and City_Level_2 are also excluded, so in those levels the banner is
			// never hidden or reshown by vehicle changes.
			if (Application.loadedLevelName != "City_Level_1" && Application.loadedLevelName != "City_Level_2" && Application.loadedLevelName != "Desert_Level_13") {
				topbannerView.Hide ();
			}
		}
	}

	private void showtopad () {
		if (PlayerPrefs.GetInt ("Adfree") == 0) {
			if (Application.loadedLevelName != "City_Level_1" && Application.loadedLevelName != "City_Level_2" && Application.loadedLevelName != "Desert_Level_13") {
				topbannerView.Show ();
			}
		}
	}


	/// <summary>
	/// Sets the engine sound flag; the listed aircraft, cranes, bridge and locomotive are skipped,
	/// and every other vehicle needs an EngineSound component.
	/// </summary>
	public void vehiclesound(bool val){
		if (vehicles [vehicleindex].name != "Cargo Helicopter" && vehicles [vehicleindex].name != "Cargo Helicopter Car" && vehicles [vehicleindex].name != "Police Helicopter" && vehicles [vehicleindex].name != "Water Helicopter" && vehicles [vehicleindex].name != "Dredging Crane" && vehicles [vehicleindex].name != "Wharf Crane" && vehicles [vehicleindex].name != "Tower Crane" && vehicles [vehicleindex].name != "Gantry Crane" && vehicles [vehicleindex].name != "Bascule Bridge" && vehicles [vehicleindex].name != "Locomotive") {
			vehicles[vehicleindex].GetComponent<EngineSound> ().increase = val;
		}

	}


	/// <summary>
	/// Recomputes the three goal flags from the level switches; a flag is true only when its switch
	/// is on and its condition holds.
	/// </summary>
	public void gamevictorycheckstate(){
		if (useobjectspositioning && checkobjectstate ()) {
			objectsplaced = true;

		} else {
			objectsplaced = false;
		}
		// Example: usefire on with firecount 0 gives firedoused true; with usefire off it stays
		// false whatever the count.
		if (usefire && firecount <= 0) {
			firedoused = true;
		} else {
			firedoused = false;
		}


		if (usegobjectsfilldetector && objectsfilledstate) {
			objectsfilled = true;
		} else {
			objectsfilled = false;
		}

	}

	/// <summary>
	/// Returns false at the first unset entry and true otherwise, including for an empty array.
	/// </summary>
	public bool checkobjectstate(){

		for (int i = 0; i < objectstate.Length; i++) {
			if (objectstate [i] == false) {
				return false;
			}
		}

		return true;
	}
		
	public void playvideo(){


	}

	/// <summary>
	/// Counts down only while the mission box is hidden. Example: 30 s takes 300 ticks of 0.1; the
	/// last tick can carry it just below zero, after which the &gt;= 0 check stops it.
	/// </summary>
	public void gametimerdecrement(){
		if (usegametimer) {
			if (!GameObject.Find ("Canvas").transform.Find ("Mission Box").gameObject.activeSelf) {
				if (gametime >= 0) {
					gametime = gametime - 0.1f;
				}
			}
		}
	}

	/// <summary>
	/// Plays the click and waits for the clip's length before loading, so the sound is heard before
	/// the scene goes away.
	/// </summary>
	IEnumerator loadlevelsound(string level) {
		clicksound ();
	
		yield return new WaitForSeconds (click.clip.length);
		Application.LoadLevel (level);
	}
		
		public void clicksound()
		{
		click = GameObject.Find ("click").transform.GetComponent<AudioSource>();
		click.Play ();

		}


	/// <summary>
	/// Plays the click and loads right away, with no wait and no loading overlay.
	/// </summary>
	public void loadlevel(string level){
		click = GameObject.Find ("click").transform.GetComponent<AudioSource>();
		click.Play ();

		Application.LoadLevel (level);

		}



public void loadlevelnextbutton(){
		StartCoroutine (loadnextlevelsound ());
	}

	/// <summary>
	/// Waits for the click before starting the async load of leveltoload.
	/// </summary>
	IEnumerator loadnextlevelsound() {
		clicksound ();

		yield return new WaitForSeconds (click.clip.length);
		StartCoroutine (LevelCoroutine (leveltoload));

	}

		/// <summary>
		/// Colors the hook button: black when a HingeJoint2D is on the hook part, green when the
		/// hook_script reports contact, white otherwise. Spray and pour buttons are black while
		/// running.
		/// </summary>
		public void changehookbuttonstate(){
			
		if (vehicles [vehicleindex].name == "Water Helicopter" || vehicles [vehicleindex].name == "Firetruck") {
			if (vehicles [vehicleindex].transform.Find ("body").Find ("water").gameObject.GetComponent<watercannon_script> ().emmission) {

				GameObject.Find ("Canvas").transform.Find ("Control button").Find ("jointhook").Find ("drop").gameObject.GetComponent<Image> ().color = new Color (0f, 0f, 0f);
			} else {
				GameObject.Find ("Canvas").transform.Find ("Control button").Find ("jointhook").Find ("drop").gameObject.GetComponent<Image> ().color = new Color (1f, 1f, 1f);
			}
		} else if (vehicles [vehicleindex].name == "Tower Crane" || vehicles [vehicleindex].name == "Cargo Helicopter") {
			if (vehicles [vehicleindex].transform.Find ("hook").gameObject.GetComponent<HingeJoint2D> () != null) {

				GameObject.Find ("Canvas").transform.Find ("Control button").Find ("jointhook").Find ("hook").gameObject.GetComponent<Image> ().color = new Color (0f, 0f, 0f);
			} else {
				if (!vehicles [vehicleindex].transform.Find ("hook").gameObject.GetComponent<hook_script> ().colliding) {
					GameObject.Find ("Canvas").transform.Find ("Control button").Find ("jointhook").Find ("hook").gameObject.GetComponent<Image> ().color = new Color (1f, 1f, 1f);
				} else {
					GameObject.Find ("Canvas").transform.Find ("Control button").Find ("jointhook").Find ("hook").gameObject.GetComponent<Image> ().color = new Color (0f, 1f, 0f);
				}
			}
		} else if (vehicles [vehicleindex].name == "Self Loading Crane" || vehicles [vehicleindex].name == "Telescopic Crane" || vehicles [vehicleindex].name == "Telescopic Crane Train" || vehicles [vehicleindex].name == "Wharf Crane" || vehicles [vehicleindex].name == "Container Ship Hook") {
			if (vehicles [vehicleindex].transform.Find ("body").gameObject.GetComponent<HingeJoint2D> () != null) {

				GameObject.Find ("Canvas").transform.Find ("Control button").Find ("jointhook").Find ("hook").gameObject.GetComponent<Image> ().color = new Color (0f, 0f, 0f);
			} else {
				if (!vehicles [vehicleindex].transform.Find ("body").gameObject.GetComponent<hook_script> ().colliding) {
					GameObject.Find ("Canvas").transform.Find ("Control button").Find ("jointhook").Find ("hook").gameObject.GetComponent<Image> ().color = new Color (1f, 1f, 1f);
				} else {
					GameObject.Find ("Canvas").transform.Find ("Control button").Find ("jointhook").Find ("hook").gameObject.GetComponent<Image> ().color = new Color (0f, 1f, 0f);
				}
			}
		} else if (vehicles [vehicleindex].name == "Gantry Crane" || vehicles [vehicleindex].name == "Gantry Crane Train") {
			GameObject jointpoint1 = vehicles [vehicleindex].transform.Find ("hook").Find ("jointpoint1").gameObject;
			GameObject jointpoint2 = vehicles [vehicleindex].transform.Find ("hook").Find ("jointpoint2").gameObject;

			// For gantry cranes either joint point having a joint counts as attached, and either
			// one in contact turns the button green.
			if (jointpoint1.GetComponent<HingeJoint2D> () != null || jointpoint2.GetComponent<HingeJoint2D> () != null) {

				GameObject.Find ("Canvas").transform.Find ("Control button").Find ("jointhook").Find ("hook").gameObject.GetComponent<Image> ().color = new Color (0f, 0f, 0f);
			} else {
				if (!vehicles [vehicleindex].transform.Find ("hook").Find ("jointpoint1").gameObject.GetComponent<hook_script> ().colliding && !vehicles [vehicleindex].transform.Find ("hook").Find ("jointpoint2").gameObject.GetComponent<hook_script> ().colliding) {
					GameObject.Find ("Canvas").transform.Find ("Control button").Find ("jointhook").Find ("hook").gameObject.GetComponent<Image> ().color = new Color (1f, 1f, 1f);
				} else {
					GameObject.Find ("Canvas").transform.Find ("Control button").Find ("jointhook").Find ("hook").gameObject.GetComponent<Image> ().color = new Color (0f, 1f, 0f);
				}
			}
		} else if (vehicles [vehicleindex].name == "Cement Truck") {
			if (vehicles [vehicleindex].transform.Find ("cement").gameObject.GetComponent<cement_mixer_script> ().pour) {

				GameObject.Find ("Canvas").transform.Find ("Control button").Find ("jointhook").Find ("cone").gameObject.GetComponent<Image> ().color = new Color (0f, 0f, 0f);
			} else {
				GameObject.Find ("Canvas").transform.Find ("Control button").Find ("jointhook").Find ("cone").gameObject.GetComponent<Image> ().color = new Color (1f, 1f, 1f);
			}
		}


	}

	/// <summary>
	/// Read-modify-write of the stored count; a missing key starts from 0, so the first call stores
	/// 1.
	/// </summary>
	public void incrementgameovercount(){
		int gameovercount = PlayerPrefs.GetInt ("gameovercount");
		gameovercount = gameovercount + 1;
		PlayerPrefs.SetInt ("gameovercount", gameovercount);
	}

	public void resetgameovercount(){
		PlayerPrefs.SetInt ("gameovercount", 0);
	}

	/// <summary>
	/// Zeroes the joystick, all three joints, the drive and the engine sound of the current
	/// vehicle, so nothing keeps moving under a menu or message box.
	/// </summary>
	public void pausestopallactions(){
		
			GameObject.Find ("Canvas").transform.Find ("Control button").Find ("head").gameObject.GetComponent<Joystick> ().resetjoystick ();

			joint1action(0);
			joint2action(0);
			joint3action(0);

			movevehicle (0);
			vehiclesound (false);

			 
	}

	/// <summary>
	/// Flips the stored music status between 0 and 1; any other stored value is left unchanged.
	/// </summary>
	public void togglemusic(){
		clicksound ();

		musicstatus = PlayerPrefs.GetInt ("musicstatus");

		if (musicstatus==0) {

			PlayerPrefs.SetInt ("musicstatus", 1);

		} else if(musicstatus==1) {

			PlayerPrefs.SetInt ("musicstatus", 0);

		}

	

	}

	public void togglesound(){
		clicksound ();

		soundstatus = PlayerPrefs.GetInt ("soundstatus");

		if (soundstatus==0) {

			PlayerPrefs.SetInt ("soundstatus", 1);

		} else if(soundstatus==1) {

			PlayerPrefs.SetInt ("soundstatus", 0);

		}

	}

	/// <summary>
	/// Called when the success menu opens. Progress is written only when middleupdatedbvoid reports
	/// it is still below rewardlevel. Example: city status 3 and rewardlevel 5 gives false, so 5 is
	/// stored; a status of 7 is left alone.
	/// </summary>
	public void nextlevel()
	{
		if (!middleupdatedbvoid ()) {

			// For level 15 this call stores the area's lock status, and its return value is not
			// used here.
			updatedb ();

			if (cityreward) {
				PlayerPrefs.SetInt ("citylevelstatus", rewardlevel);
			}else if (nuclearreward) {
				PlayerPrefs.SetInt ("nuclearlevelstatus", rewardlevel);
			}else if (dockreward) {
				PlayerPrefs.SetInt ("dockslevelstatus", rewardlevel);
			}else if (junglereward) {
				PlayerPrefs.SetInt ("junglelevelstatus", rewardlevel);
			}else if (desertreward) {
				PlayerPrefs.SetInt ("desertlevelstatus", rewardlevel);
			}

		}
	}

	/// <summary>
	/// Called from Update after a rewarded video, just before the coroutine loads leveltoload.
	/// </summary>
	public void videorewardlevel()
	{


		// Like nextlevel, progress is written only when it would go up.
		if (!middleupdatedbvoid ()) {
			updatedb ();

			if (cityreward) {
				PlayerPrefs.SetInt ("citylevelstatus", rewardlevel);
			}else if (nuclearreward) {
				PlayerPrefs.SetInt ("nuclearlevelstatus", rewardlevel);
			}else if (dockreward) {
				PlayerPrefs.SetInt ("dockslevelstatus", rewardlevel);
			}else if (junglereward) {
				PlayerPrefs.SetInt ("junglelevelstatus", rewardlevel);
			}else if (desertreward) {
				PlayerPrefs.SetInt ("desertlevelstatus", rewardlevel);
			}
		}

	}

	/// <summary>
	/// Returns whether the first flagged area's stored progress already reaches rewardlevel. The
	/// level-15 branch gives the same result as the one below 15; above 15, or with no area flag,
	/// it returns false.
	/// </summary>
	public bool middleupdatedbvoid(){
		
		if (currentlevel < 15) {
			if (cityreward) {
				return PlayerPrefs.GetInt ("citylevelstatus") >= rewardlevel;
			}
			if (nuclearreward) {
				return PlayerPrefs.GetInt ("nuclearlevelstatus") >= rewardlevel;
			}
			if (dockreward) {
				return PlayerPrefs.GetInt ("dockslevelstatus") >= rewardlevel;
			}
			if (junglereward) {
				return PlayerPrefs.GetInt ("junglelevelstatus") >= rewardlevel;
			}
			if (desertreward) {
				return PlayerPrefs.GetInt ("desertlevelstatus") >= rewardlevel;
			}
		} else if (currentlevel == 15) {
			
			if (cityreward) {

				return PlayerPrefs.GetInt ("citylevelstatus") >= rewardlevel;
			}
			if (nuclearreward) {

				return PlayerPrefs.GetInt ("nuclearlevelstatus") >= rewardlevel;
			}
			if (dockreward) {
				return PlayerPrefs.GetInt ("dockslevelstatus") >= rewardlevel;
			}
			if (junglereward) {

				return PlayerPrefs.GetInt ("junglelevelstatus") >= rewardlevel;
			}
			if (desertreward) {
				return PlayerPrefs.GetInt ("desertlevelstatus") >= rewardlevel;
			}
		}

		return false;
	}

	/// <summary>
	/// Returns the same comparison as middleupdatedbvoid. At level 15 an unreached nuclear, docks,
	/// jungle or desert status also stores 1 under that area's lock status key.
	/// </summary>
	public bool updatedb(){

		if (currentlevel < 15) {
			if (cityreward) {
				return PlayerPrefs.GetInt ("citylevelstatus") >= rewardlevel;
			}
			if (nuclearreward) {
				return PlayerPrefs.GetInt ("nuclearlevelstatus") >= rewardlevel;
			}
			if (dockreward) {
				return PlayerPrefs.GetInt ("dockslevelstatus") >= rewardlevel;
			}
			if (junglereward) {
				return PlayerPrefs.GetInt ("junglelevelstatus") >= rewardlevel;
			}
			if (desertreward) {
				return PlayerPrefs.GetInt ("desertlevelstatus") >= rewardlevel;
			}
		} else if (currentlevel == 15) {
			if (cityreward) {
				
				return PlayerPrefs.GetInt ("citylevelstatus") >= rewardlevel;
			}
			if (nuclearreward) {
				
				// Because nextlevel calls this only when progress is below rewardlevel, at level
				// 15 these areas always go on to store their lock status.
				if (PlayerPrefs.GetInt ("nuclearlevelstatus") >= rewardlevel) {
					return true;
				} else {
					PlayerPrefs.SetInt ("nuclearlockstatus", 1);
					return false;
				}
			}
			if (dockreward) {
				if (PlayerPrefs.GetInt ("dockslevelstatus") >= rewardlevel) {
					return true;
				} else {
					PlayerPrefs.SetInt ("dockslockstatus", 1);
					return false;
				}
			}
			if (junglereward) {
				
				if (PlayerPrefs.GetInt ("junglelevelstatus") >= rewardlevel) {
					return true;
				} else {
					PlayerPrefs.SetInt ("junglelockstatus", 1);
					return false;
				}
			}
			if (desertreward) {
				if (PlayerPrefs.GetInt ("desertlevelstatus") >= rewardlevel) {
					return true;
				} else {
					PlayerPrefs.SetInt ("desertlockstatus", 1);
					return false;
				}
			}
		}
			
		return false;


	}


	/// <summary>
	/// Rechecks the same five success rules after two seconds, so the goal must still hold after
	/// the wait. The check is skipped if the success menu has already opened.
	/// </summary>
	IEnumerator WaitAndsucceed()
	{
		yield return new WaitForSeconds(2);
		if(!masterstop){
			if (usenocheckpointarrangedetector && objectsplaced && jointcount == 0) {
				createpmissionsuccessfulmenu();
			}
			if (usenocheckpointAFdetector && objectsplaced && objectsfilled && jointcount == 0) {
				createpmissionsuccessfulmenu();
			}
			if (usenocheckpointfireplace && objectsplaced && firedoused && jointcount == 0) {
				createpmissionsuccessfulmenu();
			}
			if (usenocheckpointfire && firedoused && jointcount == 0) {
				createpmissionsuccessfulmenu();
			}
			if (usenocheckpointfilldetector && objectsfilled && jointcount == 0) {
				createpmissionsuccessfulmenu();
			}
		}

	}

	/// <summary>
	/// Shows each goal's text box and arrow the first time its goal flag holds with jointcount at
	/// zero; the displayed flags stop repeats.
	/// </summary>
	public void displayintermediatebox(){
		if (firedoused && jointcount == 0) {
			if (intermediatefirebox && !fireboxdisplayed) {
				intermediatebox (intermediatefirestring);
				fireboxdisplayed = true;
			} 
			if (useintermediatefirearrow && !firearrowdisplayed) {
				GameObject.Find ("Canvas").transform.Find ("arrow").GetComponent<arrow> ().startarrow (firedirection);
				firearrowdisplayed = true;
			}
		}


		if (objectsfilled && jointcount == 0) {
			if (intermediatefillbox && !fillboxdisplayed) {
				intermediatebox (intermediatefillstring);
				fillboxdisplayed = true;
			}
			if (useintermediatefillarrow && !fillarrowdisplayed) {
				GameObject.Find ("Canvas").transform.Find ("arrow").GetComponent<arrow> ().startarrow (filldirection);
				fillarrowdisplayed = true;
			}
		}
		if (objectsplaced && jointcount == 0) {
			if (intermediatearrangebox && !arrangeboxdisplayed) {
				intermediatebox (intermediatearrangestring);
				arrangeboxdisplayed = true;
			}
			if (useintermediatearrangearrow && !arrangearrowdisplayed) {
				GameObject.Find ("Canvas").transform.Find ("arrow").GetComponent<arrow> ().startarrow (arrangedirection);
				arrangearrowdisplayed = true;
			} 
		}
			

	}

	/// <summary>
	/// Shows a centered message with no character. Controls stop first, and the Typewriter restarts
	/// from the first character of the new string.
	/// </summary>
	public void intermediatebox(string intermediatestring){
		pausestopallactions ();
		GameObject.Find ("Canvas").transform.Find ("Mission Box").gameObject.SetActive(true);
		GameObject.Find ("Canvas").transform.Find ("Mission Box").Find("mission box").Find("mission text").GetComponent<Typewriter>().i=0;
		GameObject.Find ("Canvas").transform.Find ("Mission Box").Find("mission box").Find("mission text").GetComponent<Typewriter>().displaymissionbox=true;
		GameObject.Find ("Canvas").transform.Find ("Mission Box").Find ("mission box").Find ("mission text").GetComponent<Typewriter> ().DisplayText = intermediatestring;
		GameObject.Find ("Canvas").transform.Find ("Mission Box").Find ("mission box").Find ("character").gameObject.GetComponent<Image>().enabled=false;
		GameObject.Find ("Canvas").transform.Find ("Mission Box").Find ("mission box").Find ("mission text").GetComponent<Text> ().alignment = TextAnchor.MiddleCenter;
		GameObject.Find ("Canvas").transform.Find ("Mission Box").Find ("mission box").Find ("mission text").GetComponent<RectTransform>().anchoredPosition = new Vector3 (0, 0, 0);

	}

	/// <summary>
	/// Loads a level asynchronously behind the loading overlay, with audio paused, and holds
	/// activation until waitsec releases it.
	/// </summary>
	IEnumerator LevelCoroutine(string level)
	{
		AudioListener.pause = true;

		createloadingscene ();

		async = Application.LoadLevelAsync(level);	

		// With activation held, progress stops at 0.9 and isDone stays false, so the loop exits
		// through the 0.9 branch.
		async.allowSceneActivation = false;
		while(!async.isDone)
		{
			print (async.progress);
			// The bar scale is progress divided by 4. Example: 0.5 gives 0.125, and at 0.9 the bar
			// stands at 0.225 before the progressbar component takes over.
			loading.transform.Find ("obj").Find ("white").Find ("green").transform.localScale = new Vector3 ((async.progress / 4f)*1, 1, 1);

			// Starts the 2.1 s activation delay and the bar's own animation, then leaves the loop;
			// the final yield waits for the load to complete.
			if (async.progress >= 0.9f) {
				StartCoroutine (waitsec ());
				loading.transform.Find ("obj").Find ("white").Find ("green").transform.GetComponent<progressbar>().start = true;

				break;
			} else {
				yield return null;

			}
		}
		yield return async;

	}

	/// <summary>
	/// After 2.1 s of scaled time the loaded scene is allowed to activate, which ends this level.
	/// </summary>
	IEnumerator waitsec()
	{
		yield return new WaitForSeconds(2.1f);
		async.allowSceneActivation = true;


	}

	/// <summary>
	/// Hides the banner and marks loading, which blocks Escape and back, then adds the loading
	/// prefab from Resources under the Canvas.
	/// </summary>
	public void createloadingscene(){
		hidetopad ();
		loadingdisplayed = true;
		GameObject canvasOb = GameObject.Find("Canvas");
		loading = Instantiate (Resources.Load ("loading")) as GameObject;
		// Passing false keeps the prefab's local layout rather than its world position, so it sits
		// inside the Canvas as designed.
		loading.transform.SetParent(canvasOb.transform, false);
		loading.transform.Find ("obj").transform.localScale = new Vector3(0.75f, 0.75f, 0.75f);

	}

	public void replacefbliketoshare()
	{
		shareText ();

		}

	public void shareText()
	{


		}
	/// <summary>
	/// Adds a back button from the "back" resource under the control panel, on iPhone only.
	/// </summary>
	public void createbackbutton()
	{
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
		GameObject backbutton = Instantiate(Resources.Load("back", typeof(GameObject))) as GameObject;
		// Update finds this button by the name "backbutton", so the name must stay the same.
		backbutton.name = "backbutton";
		backbutton.transform.SetParent(GameObject.Find("Canvas").transform.Find("Control button").transform, false);
		}
	}



	/// <summary>
	/// Toggles pause like Escape does: plays the click, then opens or closes the pause menu. It
	/// does nothing once the loading overlay exists.
	/// </summary>
	public void back()
	{
		if (!loadingdisplayed) {
			clicksound ();
			if (!pausestate) {
				createpausemenu ();
			} else if (pausestate) {
				destroypausemenu ();
			}
		}
 
	}


}
