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
			GameObject.Find ("Main Camera").GetComponent<game_script>().shiphooked = true;
		} else {
			GameObject.Find ("Main Camera").GetComponent<game_script>().shiphooked = false;
		}
	}
}
