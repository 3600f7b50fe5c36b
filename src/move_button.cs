using UnityEngine;

public class move_button : MonoBehaviour {

	public bool start = false;
	private bool move = true;

	// Use this for initialization
	void Start () {
		
	}


	// Update is called once per frame
	void Update () {
		if (start) {
			Vector3 temppos = transform.position;
			// Slides right by a fiftieth of the screen width per frame until past a sixth of the
			// width, then stays.
			if (transform.position.x > Screen.width / 6f) {
				move = false;
			}

			if (move == true) {
				temppos.x = temppos.x + Screen.width / (50 * 1f);
				transform.position = temppos;
			}
		}
	}
}
