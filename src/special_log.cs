/*
 * Pushes this body at a fixed velocity of (7, -6) on each physics step while it touches an object
 * named Water, until it has hit one named stop.
 */
using UnityEngine;

public class special_log : MonoBehaviour {

	private bool start = false;
	/// <summary>
	/// Latches on the first stop collision and is never cleared, so later Water contacts set start
	/// to false.
	/// </summary>
	private bool masterstop = false;

	void Start () {
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		if (start) {
			// Velocity is replaced each physics step, so gravity and impacts don't build up while
			// start is true.
			transform.gameObject.GetComponent<Rigidbody2D> ().velocity = new Vector3 (7f, -6f, 0f);
		}
	}

	private void OnCollisionEnter2D(Collision2D collision)
	{
		if (collision.gameObject.transform.name == "Water") {
			if (masterstop == false) {
				start = true;
			} else {
				start = false;
			}
		}
		if (collision.gameObject.transform.name == "stop") {
			masterstop = true;
		}
	}

	private void OnCollisionStay2D(Collision2D collision)
	{
		if (collision.gameObject.transform.name == "Water") {
			if (masterstop == false) {
				start = true;
			} else {
				start = false;
			}
		}
		if (collision.gameObject.transform.name == "stop") {
			masterstop = true;
		}
	}

	private void OnCollisionExit2D(Collision2D collision)
	{
		if (collision.gameObject.transform.name == "Water") {
			// Leaving Water halts the push even before stop is reached.
			start = false;
		}
	}
}
