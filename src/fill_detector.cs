/*
 * Tracks whether every object in the objects array is inside this trigger and reports it to
 * game_script.objectsfilledstate. Stay and exit callbacks set or clear each matching collstate
 * slot, and a 0.2-second repeating check combines all slots into targetacheived and the shared
 * flag.
 */
using UnityEngine;

public class fill_detector : MonoBehaviour {

	public GameObject[] objects;
	public bool[] collstate;
	public bool targetacheived;

	// Use this for initialization
	void Start () {
		// One slot per entry, all false at first; with an empty array checkalltrue returns true,
		// so the target counts as met at once.
		collstate = new bool[objects.Length];
		InvokeRepeating ("updatecheckstate", 0f, 0.2f);
	}
	
	// Update is called once per frame
	void Update () {
	}

	private void OnTriggerStay2D(Collider2D collision)
	{
		for (int i = 0; i <= objects.Length - 1; i++) {
			if(collision.gameObject == objects[i])
			collstate [i] = true;
		}
	}

	private void OnTriggerExit2D(Collider2D collision)
	{
		for (int i = 0; i <= objects.Length - 1; i++) {
			if(collision.gameObject == objects[i])
			collstate[i] = false;
		}
	}

	public void updatecheckstate()
	{
		if (checkalltrue () == true) {
			targetacheived = true;
			GameObject.Find ("Main Camera").GetComponent<game_script>().objectsfilledstate = true;
		} else {
			targetacheived = false;
			GameObject.Find ("Main Camera").GetComponent<game_script>().objectsfilledstate = false;
		}
	}

	public bool checkalltrue()
	{
		for (int i = 0; i <= objects.Length - 1; i++)
		{
			if (collstate [i] == false) {
				return false;
			}
		}
		return true;
	}
}
