/*
 * Blinks the child orange_light while this object's grandparent is the selected vehicle and turns
 * it off otherwise. Each second startblink launches a coroutine that lights it for 0.5 seconds and
 * darkens it for 0.5, filling the one-second period.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class orange_blink : MonoBehaviour {

	private bool blink = false;
	

	// Use this for initialization
	void Start () {
		InvokeRepeating ("startblink", 0f, 1.0f);
	}
	
	// Update is called once per frame
	void Update () {
		game_script gs = GameObject.Find ("Main Camera").GetComponent<game_script>();

		if (transform.parent.parent.gameObject == gs.vehicles [gs.vehicleindex]) {
			blink = true;
		} else {
			blink = false;
			// Turning the light off here hides it at once when selection changes during the lit
			// half.
			transform.Find("orange_light").gameObject.SetActive(false);
		}
	}

	IEnumerator blink_anim()
	{
		if (blink == true) {
			transform.Find ("orange_light").gameObject.SetActive (true);
			yield return new WaitForSeconds (0.5f);
			transform.Find ("orange_light").gameObject.SetActive (false);
			yield return new WaitForSeconds (0.5f);
			StopCoroutine (blink_anim());
		}
	}

	public void startblink()
	{
		if (blink == true) {
			StartCoroutine(blink_anim());
		}
	}
}
