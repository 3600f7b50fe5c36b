/*
 * Winches the hook line of whichever vehicle game_script on the Main Camera marks as current.
 * Every frame, Update passes localdirection to movedirection. That method matches the current
 * vehicle's name against a fixed list and finds the child holding that vehicle's DistanceJoint2D.
 * It then shortens or lengthens the joint by 0.03 units, within a lower bound of 1 and an upper
 * bound of maxlength. Vehicles whose names are not on the list are left alone.
 */
using UnityEngine;
using UnityEngine.UI;

public class linerendererclass : MonoBehaviour {

	/// <summary>
	/// 1 shortens the line, -1 lengthens it, and any other value leaves it unchanged.
	/// </summary>
	public int localdirection;
	/// <summary>
	/// Upper bound for the joint distance. It is checked before each step, so the line can
	/// overshoot it by up to one 0.03 step: 7.99 becomes 8.02 and then stops.
	/// </summary>
	public int maxlength = 8;

	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Runs every frame, so the speed depends on frame rate: at 60 frames per second, steps of
		// 0.03 give 1.8 units per second.
		movedirection (localdirection);
	}

	/// <summary>
	/// Public so it can also be called directly with a direction; each call moves the line by at
	/// most one step.
	/// </summary>
	public void movedirection(int direction){
		// Main Camera must carry game_script with a vehicles array and a valid vehicleindex; the
		// lookup is repeated in every name check.
		GameObject maincamera = GameObject.Find ("Main Camera");
		if (maincamera.GetComponent<game_script> ().vehicles [maincamera.GetComponent<game_script> ().vehicleindex].gameObject.name == "Self Loading Crane") {
			// For the Self Loading Crane the joint sits on the child named pulley; the other
			// vehicles use arm, body or body2.
			GameObject pulley = maincamera.GetComponent<game_script>().vehicles [maincamera.GetComponent<game_script> ().vehicleindex].transform.Find ("pulley").gameObject;
			DistanceJoint2D dis = pulley.GetComponent<DistanceJoint2D> ();
			if (direction == 1) {
				// The lower bound works the same way: from 1.02 one step gives 0.99, and after
				// that further shortening stops.
				if (dis.distance > 1) {
					dis.distance -= 0.03f;
				}
			} else if (direction == -1) {
				if (dis.distance < maxlength) {
					dis.distance += 0.03f;
				}
			} else {
				dis.distance = dis.distance;
			}
		}
		// Container Ship Hook and Wrekking Ball keep their joint on the arm child.
		if (maincamera.GetComponent<game_script> ().vehicles [maincamera.GetComponent<game_script> ().vehicleindex].gameObject.name == "Container Ship Hook") {
			GameObject pulley = maincamera.GetComponent<game_script>().vehicles [maincamera.GetComponent<game_script> ().vehicleindex].transform.Find ("arm").gameObject;
			DistanceJoint2D dis = pulley.GetComponent<DistanceJoint2D> ();
			if (direction == 1) {
				if (dis.distance > 1) {
					dis.distance -= 0.03f;
				}
			} else if (direction == -1) {
				if (dis.distance < maxlength) {
					dis.distance += 0.03f;
				}
			} else {
				dis.distance = dis.distance;
			}
		}
		// Tower Crane, both gantry cranes and both cargo helicopters keep their joint on the body
		// child.
		if (maincamera.GetComponent<game_script> ().vehicles [maincamera.GetComponent<game_script> ().vehicleindex].gameObject.name == "Tower Crane") {
			GameObject pulley = maincamera.GetComponent<game_script>().vehicles [maincamera.GetComponent<game_script> ().vehicleindex].transform.Find ("body").gameObject;
			DistanceJoint2D dis = pulley.GetComponent<DistanceJoint2D> ();
			if (direction == 1) {
				if (dis.distance > 1) {
					dis.distance -= 0.03f;
				}
			} else if (direction == -1) {
				if (dis.distance < maxlength) {
					dis.distance += 0.03f;
				}
			} else {
				dis.distance = dis.distance;
			}
		}
		if (maincamera.GetComponent<game_script> ().vehicles [maincamera.GetComponent<game_script> ().vehicleindex].gameObject.name == "Gantry Crane") {
			GameObject pulley = maincamera.GetComponent<game_script>().vehicles [maincamera.GetComponent<game_script> ().vehicleindex].transform.Find ("body").gameObject;
			DistanceJoint2D dis = pulley.GetComponent<DistanceJoint2D> ();
			if (direction == 1) {
				if (dis.distance > 1) {
					dis.distance -= 0.03f;
				}
			} else if (direction == -1) {
				if (dis.distance < maxlength) {
					dis.distance += 0.03f;
				}
			} else {
				dis.distance = dis.distance;
			}
		}
		// The else-if chain starts here; since all the names are distinct, at most one branch of
		// the whole method matches a given vehicle.
		if (maincamera.GetComponent<game_script> ().vehicles [maincamera.GetComponent<game_script> ().vehicleindex].gameObject.name == "Gantry Crane Train") {
			GameObject pulley = maincamera.GetComponent<game_script>().vehicles [maincamera.GetComponent<game_script> ().vehicleindex].transform.Find ("body").gameObject;
			DistanceJoint2D dis = pulley.GetComponent<DistanceJoint2D> ();
			if (direction == 1) {
				if (dis.distance > 1) {
					dis.distance -= 0.03f;
				}
			} else if (direction == -1) {
				if (dis.distance < maxlength) {
					dis.distance += 0.03f;
				}
			} else {
				dis.distance = dis.distance;
			}
		} else if (maincamera.GetComponent<game_script> ().vehicles [maincamera.GetComponent<game_script> ().vehicleindex].gameObject.name == "Telescopic Crane") {
			GameObject pulley = maincamera.GetComponent<game_script>().vehicles [maincamera.GetComponent<game_script> ().vehicleindex].transform.Find ("body2").gameObject;
			DistanceJoint2D dis = pulley.GetComponent<DistanceJoint2D> ();
			if (direction == 1) {
				if (dis.distance > 1) {
					dis.distance -= 0.03f;
				}
			} else if (direction == -1) {
				if (dis.distance < maxlength) {
					dis.distance += 0.03f;
				}
			} else {
				dis.distance = dis.distance;
			}
		} else if (maincamera.GetComponent<game_script> ().vehicles [maincamera.GetComponent<game_script> ().vehicleindex].gameObject.name == "Telescopic Crane Train") {
			GameObject pulley = maincamera.GetComponent<game_script>().vehicles [maincamera.GetComponent<game_script> ().vehicleindex].transform.Find ("body2").gameObject;
			DistanceJoint2D dis = pulley.GetComponent<DistanceJoint2D> ();
			if (direction == 1) {
				if (dis.distance > 1) {
					dis.distance -= 0.03f;
				}
			} else if (direction == -1) {
				if (dis.distance < maxlength) {
					dis.distance += 0.03f;
				}
			} else {
				dis.distance = dis.distance;
			}
		} else if (maincamera.GetComponent<game_script> ().vehicles [maincamera.GetComponent<game_script> ().vehicleindex].gameObject.name == "Wrekking Ball") {
			GameObject pulley = maincamera.GetComponent<game_script>().vehicles [maincamera.GetComponent<game_script> ().vehicleindex].transform.Find ("arm").gameObject;
			DistanceJoint2D dis = pulley.GetComponent<DistanceJoint2D> ();
			if (direction == 1) {
				if (dis.distance > 1) {
					dis.distance -= 0.03f;
				}
			} else if (direction == -1) {
				if (dis.distance < maxlength) {
					dis.distance += 0.03f;
				}
			} else {
				dis.distance = dis.distance;
			}
		} else if (maincamera.GetComponent<game_script> ().vehicles [maincamera.GetComponent<game_script> ().vehicleindex].gameObject.name == "Cargo Helicopter") {
			GameObject pulley = maincamera.GetComponent<game_script>().vehicles [maincamera.GetComponent<game_script> ().vehicleindex].transform.Find ("body").gameObject;
			DistanceJoint2D dis = pulley.GetComponent<DistanceJoint2D> ();
			if (direction == 1) {
				if (dis.distance > 1) {
					dis.distance -= 0.03f;
				}
			} else if (direction == -1) {
				if (dis.distance < maxlength) {
					dis.distance += 0.03f;
				}
			} else {
				dis.distance = dis.distance;
			}
		} else if (maincamera.GetComponent<game_script> ().vehicles [maincamera.GetComponent<game_script> ().vehicleindex].gameObject.name == "Cargo Helicopter Car") {
			GameObject pulley = maincamera.GetComponent<game_script>().vehicles [maincamera.GetComponent<game_script> ().vehicleindex].transform.Find ("body").gameObject;
			DistanceJoint2D dis = pulley.GetComponent<DistanceJoint2D> ();
			if (direction == 1) {
				if (dis.distance > 1) {
					dis.distance -= 0.03f;
				}
			} else if (direction == -1) {
				if (dis.distance < maxlength) {
					dis.distance += 0.03f;
				}
			} else {
				dis.distance = dis.distance;
			}
		}
	}
}
