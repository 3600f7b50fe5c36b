/*
 * Raises this object by incrementy once per second until it touches a trigger named stopper,
 * pausing while the mission box is shown.
 */
using UnityEngine;

public class water_rising : MonoBehaviour {

	private bool collided = false;
	public float incrementy = 0.001f;

	// Use this for initialization
	void Start () {
		InvokeRepeating ("risewater", 0f, 1f);
	}
	
	// Update is called once per frame
	void Update () {
	}

	private void OnTriggerEnter2D(Collider2D collision)
	{
		// collided is never reset, so once set the rising stops for good.
		if(collision.transform.gameObject.name == "stopper")
			collided = true;
	}

	public void risewater()
	{
		if (collided == false && GameObject.Find ("Canvas").transform.Find ("Mission Box").gameObject.activeSelf == false) {
			Vector3 temppos = transform.position;
			temppos.y = temppos.y + incrementy;
			transform.position = temppos;
		}
	}
}
