using UnityEngine;

/// <summary>
/// Sits on a vehicle and tells game_script whether the vehicle is mirrored, so a joint turns the
/// same way whichever way the vehicle faces.
/// </summary>
public class Orientation_script : MonoBehaviour {

	public bool orientation;

	// Update is called once per frame
	void Update () {
		// A negative x scale mirrors the vehicle.
		orientation = transform.localScale.x < 0;
	}
}
