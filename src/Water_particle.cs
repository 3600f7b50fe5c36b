using UnityEngine;

public class Water_particle : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Speed is 8 along the grandparent's tilt. At 0° the velocity is (-8, 0), and at 90° it is
		// (0, -8). The particle is destroyed after 2 seconds.
		transform.GetComponent<Rigidbody2D> ().velocity = new Vector3(-8*Mathf.Cos((360-transform.parent.parent.eulerAngles.z)*Mathf.PI/180),8*Mathf.Sin((360-transform.parent.parent.eulerAngles.z)*Mathf.PI/180),0);
		Destroy (gameObject, 2);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
