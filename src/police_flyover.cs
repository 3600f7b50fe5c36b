using UnityEngine;

public class police_flyover : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	private void OnTriggerEnter2D(Collider2D coll)
	{
		// Expects the entering collider to have a parent; a root object would throw here.
		if (coll.gameObject.transform.parent.name == "Police Car") {
			HingeJoint2D joint = transform.parent.Find ("body").gameObject.GetComponent<HingeJoint2D>();
			// JointMotor2D is a struct, so it is copied, changed and assigned back to take effect.
			JointMotor2D motor = joint.motor;
			motor.motorSpeed = 10f;
			joint.motor = motor;
		}
	}
}
