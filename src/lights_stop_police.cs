/*
 * Turns the child named Light on only while this object's vehicle is the one selected in
 * game_script; the vehicle is the parent, or the grandparent when special is set.
 */
using UnityEngine;

public class lights_stop_police : MonoBehaviour {

	/// <summary>
	/// Set for lights nested one level deeper, so the comparison uses the grandparent instead of
	/// the parent.
	/// </summary>
	public bool special = false;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (special == false) {
			game_script gs = GameObject.Find ("Main Camera").GetComponent<game_script>();

			if (transform.parent.gameObject == gs.vehicles [gs.vehicleindex]) {
				transform.Find ("Light").gameObject.SetActive(true);
			} else {
				transform.Find ("Light").gameObject.SetActive(false);
			}
		} else {
			game_script gs = GameObject.Find ("Main Camera").GetComponent<game_script>();

			if (transform.parent.transform.parent.gameObject == gs.vehicles [gs.vehicleindex]) {
				transform.Find ("Light").gameObject.SetActive(true);
			} else {
				transform.Find ("Light").gameObject.SetActive(false);
			}
		}
	}
}
