/*
 * While objects are placed, the game isn't paused and the mission box is hidden, slides this
 * object 0.04 left per frame and keeps the camera on it.
 */
using UnityEngine;

public class metro : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		GameObject maincamera = GameObject.Find ("Main Camera");
		GameObject missionbox = GameObject.Find ("Canvas").transform.Find ("Mission Box").gameObject;

		if (maincamera.GetComponent<game_script> ().objectsplaced == true && maincamera.GetComponent<game_script>().pausestate == false && missionbox.activeSelf == false) {

			maincamera.GetComponent<game_script> ().followvehiclescript = false;

			// The camera takes the x from before the move, so it trails the object by one 0.04
			// step; followvehiclescript is cleared each such frame.
			Vector3 temp1 = maincamera.transform.position;
			temp1.x = transform.position.x;
			maincamera.transform.position = temp1;

			Vector3 temp2 = transform.position;
			temp2.x = temp2.x - 0.04f;
			transform.position = temp2;
		}
	}
}
