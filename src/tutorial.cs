using UnityEngine;

public class tutorial : MonoBehaviour {

	private bool oneshot = false;

	// Use this for initialization
	void Start () {
		
	}

	public void destroyself()
	{
		GameObject local1 = GameObject.Find ("Main Camera");
		// The flag is set before the tutorial object is destroyed.
		local1.GetComponent<game_script> ().useintermediatepersonalarrow = true;

		Destroy (transform.gameObject);
	}
}
