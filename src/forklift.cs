/*
 * Moves this object back and forth along x, one two-thousandth of the screen width per frame.
 */
using UnityEngine;

public class forklift : MonoBehaviour {

	private bool direction = true;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 temppos = transform.position;
		// With a 1000-pixel screen it turns back above 1100 and heads right again below about
		// 791.7, stepping 0.5; Screen.width / 10 is integer division.
		if (transform.position.x > Screen.width + Screen.width / 10) {
			direction = false;
		} else if (transform.position.x < Screen.width - Screen.width / 4.8f) {
			direction = true;
		} 
		if (direction) {
			temppos.x = temppos.x + Screen.width / 2000.0f;
			transform.position = temppos;
		} else {
			temppos.x = temppos.x - Screen.width / 2000.0f;
			transform.position = temppos;
		}
	}
}
