/*
 * While move is set, slides the lower limit of this object's SliderJoint2D by 0.01 per frame in
 * the given direction.
 */
using UnityEngine;

public class selfloading : MonoBehaviour {

	public bool move;
	public float direction;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (move) {
			moverope ();
		}
	}

	void moverope(){
		GameObject pulley = transform.gameObject;
		SliderJoint2D rope_joint = pulley.GetComponent<SliderJoint2D> ();
		// limits is a struct copy, so the changed value must be assigned back for the joint to use
		// it.
		JointTranslationLimits2D limit = rope_joint.limits;

		// Raising min stops once it is within 1 of max; lowering has no bound here.
		if (direction == 1 && limit.min<limit.max-1) {
			limit.min += 0.01f;
			rope_joint.limits = limit;
		}else if(direction == -1) {
			limit.min -= 0.01f;
			rope_joint.limits = limit;
		}
	}
}
