using UnityEngine;

public class lights_stop_gantry : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		game_script gs = GameObject.Find ("Main Camera").GetComponent<game_script>();

		// The light sits two levels below the vehicle root, so it shows only for the selected
		// vehicle.
		if (transform.parent.parent.gameObject == gs.vehicles [gs.vehicleindex]) {
			transform.Find("Light").gameObject.SetActive(true);
		} else {
			transform.Find ("Light").gameObject.SetActive(false);
		}
	}
}
