/*
 * Unlocks level-select buttons from saved progress when the scene starts. Start reads per-area
 * counts from PlayerPrefs, and each scene flag that is true walks the children of Canvas/Buttons
 * named "1", "2" and so on. For each one it hides the lock child and makes the Button
 * interactable, and it enables growingbutton only on the highest number reached. Nothing runs
 * after Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class Preferences_Script : MonoBehaviour {

	/// <summary>
	/// Saved counts of unlocked levels per area, copied once in Start; PlayerPrefs.GetInt yields 0
	/// when a key has never been saved.
	/// </summary>
	private int citystatus;
	private int docksstatus;
	private int nuclearstatus;
	private int desertstatus;
	private int junglestatus;
	private int musicstatus;
	private int soundstatus;
	private int gamecount;

	/// <summary>
	/// Set per scene in the Inspector; every true flag runs its own unlock pass in Start, and all
	/// passes act on the same Buttons children.
	/// </summary>
	public bool cityscene;
	public bool nuclearscene;
	public bool docksscene;
	public bool junglescene;
	public bool desertscene;
	// Use this for initialization
	void Start () {
		citystatus = PlayerPrefs.GetInt("citylevelstatus");
		docksstatus = PlayerPrefs.GetInt("dockslevelstatus");
		nuclearstatus = PlayerPrefs.GetInt("nuclearlevelstatus");
		desertstatus = PlayerPrefs.GetInt("desertlevelstatus");
		junglestatus = PlayerPrefs.GetInt("junglelevelstatus");
		gamecount = PlayerPrefs.GetInt("gamecount");
		musicstatus = PlayerPrefs.GetInt ("musicstatus");
		soundstatus = PlayerPrefs.GetInt ("soundstatus");

		if (cityscene) {
			// With no saved city progress, button "1" is still opened and highlighted, so the
			// first city level can be played from the start.
			if (citystatus == 0) {
				GameObject.Find ("Canvas").transform.Find ("Buttons").Find ("1").Find("lock").gameObject.SetActive(false);
				GameObject.Find ("Canvas").transform.Find ("Buttons").Find ("1").gameObject.GetComponent<Button> ().interactable = true;
				GameObject.Find ("Canvas").transform.Find ("Buttons").Find ("1").gameObject.GetComponent<growingbutton> ().enabled = true;
			} else {
				// Button names are 1-based while i is 0-based: a citystatus of 3 unlocks children
				// "1", "2" and "3", and puts growingbutton only on "3".
				for (int i = 0; i < citystatus; i++) {
					int k = i + 1;
					// Transform.Find returns null for a missing child, so every number up to the
					// saved count needs a matching child under Buttons or this line throws.
					GameObject.Find ("Canvas").transform.Find ("Buttons").Find (k.ToString()).Find("lock").gameObject.SetActive(false);
					GameObject.Find ("Canvas").transform.Find ("Buttons").Find (k.ToString()).gameObject.GetComponent<Button> ().interactable = true;
					if (i == citystatus-1) {
						GameObject.Find ("Canvas").transform.Find ("Buttons").Find (k.ToString()).gameObject.GetComponent<growingbutton> ().enabled = true;
					}
				}
			}
		}
		if (nuclearscene) {
			// Unlike the city pass, a saved count of 0 leaves every nuclear, docks, jungle and
			// desert button locked, because the loop body never runs.
			for (int i=0; i < nuclearstatus; i++) {
				int k = i + 1;
				GameObject.Find ("Canvas").transform.Find ("Buttons").Find (k.ToString()).Find("lock").gameObject.SetActive(false);
				GameObject.Find ("Canvas").transform.Find ("Buttons").Find (k.ToString()).gameObject.GetComponent<Button> ().interactable = true;
				if (i == nuclearstatus-1) {
					GameObject.Find ("Canvas").transform.Find ("Buttons").Find (k.ToString()).gameObject.GetComponent<growingbutton> ().enabled = true;
				}
			}
		}
		if (docksscene) {
			for (int i=0; i < docksstatus; i++) {
				int k = i + 1;
				GameObject.Find ("Canvas").transform.Find ("Buttons").Find (k.ToString()).Find("lock").gameObject.SetActive(false);
				GameObject.Find ("Canvas").transform.Find ("Buttons").Find (k.ToString()).gameObject.GetComponent<Button> ().interactable = true;
				if (i == docksstatus-1) {
					GameObject.Find ("Canvas").transform.Find ("Buttons").Find (k.ToString()).gameObject.GetComponent<growingbutton> ().enabled = true;
				}
			}
		}
		if (junglescene) {
			for (int i=0; i < junglestatus; i++) {
				int k = i + 1;
				GameObject.Find ("Canvas").transform.Find ("Buttons").Find (k.ToString()).Find("lock").gameObject.SetActive(false);
				GameObject.Find ("Canvas").transform.Find ("Buttons").Find (k.ToString()).gameObject.GetComponent<Button> ().interactable = true;
				if (i == junglestatus-1) {
					GameObject.Find ("Canvas").transform.Find ("Buttons").Find (k.ToString()).gameObject.GetComponent<growingbutton> ().enabled = true;
				}
			}
		}
		if (desertscene) {
			for (int i=0; i < desertstatus; i++) {
				int k = i + 1;
				GameObject.Find ("Canvas").transform.Find ("Buttons").Find (k.ToString()).Find("lock").gameObject.SetActive(false);
				GameObject.Find ("Canvas").transform.Find ("Buttons").Find (k.ToString()).gameObject.GetComponent<Button> ().interactable = true;
				if (i == desertstatus-1) {
					GameObject.Find ("Canvas").transform.Find ("Buttons").Find (k.ToString()).gameObject.GetComponent<growingbutton> ().enabled = true;
				}
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
