using UnityEngine;

public class Ship_hooked : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// The ship counts as hooked exactly while a HingeJoint2D exists on it, checked every
		// frame.
		if (transform.GetComponent<HingeJoint2D> () != null) {
			GameObject l1 = GameObject.Find ("Main Camera");
			l1.GetComponent<game_script>().shiphooked = true;
		} else {
			GameObject l2 = GameObject.Find ("Main Camera");
			l2.GetComponent<game_script>().shiphooked = false;
		}
	}
}
