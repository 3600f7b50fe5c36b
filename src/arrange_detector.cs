using UnityEngine;

/// <summary>
/// A target spot of the arrange goal: game_script's objectstate[index] is true while the object
/// stays on the spot and false when it leaves.
/// </summary>
public class arrange_detector : MonoBehaviour {

	public GameObject target;
	public int index;

	private void OnTriggerStay2D (Collider2D collision) {
		if (collision.gameObject == target) {
			GameObject.Find ("Main Camera").GetComponent<game_script> ().objectstate [index] = true;
		}
	}

	private void OnTriggerExit2D (Collider2D collision) {
		if (collision.gameObject == target) {
			GameObject.Find ("Main Camera").GetComponent<game_script> ().objectstate [index] = false;
		}
	}
}
