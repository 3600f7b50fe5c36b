using UnityEngine;

public class lights_stop_police : MonoBehaviour {

	public bool special = false;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Normal lights hang directly under the vehicle; special ones sit one level deeper.
		if (special == false) {
			GameObject temp1 = GameObject.Find ("Main Camera").gameObject;
			game_script tempgs = temp1.GetComponent<game_script>();

			if (transform.parent.gameObject == tempgs.vehicles [tempgs.vehicleindex]) {
				transform.Find ("Light").gameObject.SetActive(true);
			} else {
				transform.Find ("Light").gameObject.SetActive(false);
			}
		} else {
			GameObject temp1 = GameObject.Find ("Main Camera").gameObject;
			game_script tempgs = temp1.GetComponent<game_script>();

			if (transform.parent.transform.parent.gameObject == tempgs.vehicles [tempgs.vehicleindex]) {
				transform.Find ("Light").gameObject.SetActive(true);
			} else {
				transform.Find ("Light").gameObject.SetActive(false);
			}
		}
	}
}
