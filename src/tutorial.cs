/*
 * Removes this tutorial object when destroyself is called, first setting
 * useintermediatepersonalarrow on the main camera's game_script.
 */
using UnityEngine;

public class tutorial : MonoBehaviour {

	private bool oneshot = false;

	// Use this for initialization
	void Start () {
		
	}

	public void destroyself()
	{
		GameObject.Find ("Main Camera").GetComponent<game_script> ().useintermediatepersonalarrow = true;

		Destroy (transform.gameObject);
	}
}
