/*
 * Every frame, moves the lower limit of the SliderJoint2D on the hinge child by 0.025, keeping the
 * gap between max and min roughly between 4 and fixeddiff.
 */
using UnityEngine;

public class tower_rope : MonoBehaviour {

	public int direction;
	public float fixeddiff = 12;

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		moverrope ();
	}

	public void moverrope(){
		GameObject pulley = transform.Find ("hinge").gameObject;
		SliderJoint2D rope_joint = pulley.GetComponent<SliderJoint2D> ();
		float diff = rope_joint.limits.max - rope_joint.limits.min;
		// Limits are checked before the step, so a gap of 4.01 shrinks once to 3.985 and then
		// stops.
		if (direction ==1 && diff>4) {
			JointTranslationLimits2D limit = rope_joint.limits;
			limit.min += 0.025f;
			rope_joint.limits = limit;
		}else if(direction == -1 && diff<fixeddiff) {
			JointTranslationLimits2D limit = rope_joint.limits;
			limit.min -= 0.025f;
			rope_joint.limits = limit;
		}
	}
}
