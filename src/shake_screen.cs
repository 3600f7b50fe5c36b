using UnityEngine;

public class shake_screen : MonoBehaviour {

	public GameObject policecar;
	public bool shake = true;
	private float shakeAmount = 0.1f;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (shake) {
			Vector3 temppos = policecar.transform.position;
			Vector3 temp = transform.localPosition;
			// Jitter of up to ±0.1 around the police car's x; the local y and z are kept.
			temp.x = temppos.x + Random.Range (-shakeAmount, shakeAmount);
			transform.localPosition = temp;
		}
	}
}
