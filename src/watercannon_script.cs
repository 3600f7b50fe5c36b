using UnityEngine;

/// <summary>
/// Water cannon on a vehicle's "water" object: sprays while emmission is set, and each drop that
/// reaches a fire weakens it.
/// </summary>
public class watercannon_script : MonoBehaviour {

	public bool emmission;

	// Update is called once per frame
	void Update () {
		// Emission is set every frame, as cement_mixer_script does with pour.
		if (emmission) {
			GetComponent<ParticleSystem> ().emissionRate = 500;
		} else {
			GetComponent<ParticleSystem> ().emissionRate = 0;
		}
	}

	/// <summary>
	/// Each drop lowers the fire's emission by one; fire regrows a lowered fire and puts it out
	/// below 100.
	/// </summary>
	void OnParticleCollision (GameObject other) {
		fire flame = other.GetComponent<fire> ();
		if (flame != null) {
			flame.GetComponentInParent<ParticleSystem> ().emissionRate -= 1;
		}
	}
}
