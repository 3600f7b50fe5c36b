using UnityEngine;

public class mine_script : MonoBehaviour {

	public GameObject target;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	private void OnCollisionEnter2D(Collision2D collision)
	{
		// Only the assigned target sets the mine off; any other body just collides with it.
		if (collision.transform.gameObject == target) {
			gameObject.GetComponent<SpriteRenderer> ().enabled = false;
			transform.Find ("explosion").transform.gameObject.SetActive (true);
		}
	}
}
