using UnityEngine;

/// <summary>
/// A checkpoint of the level: when the selected vehicle reaches it, it hides itself and
/// game_script shows the next checkpoint, or the level is won after the last.
/// </summary>
public class checkpoint_script : MonoBehaviour {

	public string missionstring;
	public Sprite character;

	void OnTriggerEnter2D (Collider2D collision) {
		game_script gs = GameObject.Find ("Main Camera").GetComponent<game_script> ();
		// Only a part of the selected vehicle counts.
		if (collision.transform.IsChildOf (gs.vehicles [gs.vehicleindex].transform)) {
			gameObject.SetActive (false);
			int index = System.Array.IndexOf (gs.checkpoints, gameObject);
			gs.movetonextcheckpoint (index + 1);
			if (index == gs.checkpoints.Length - 1) {
				gs.createpmissionsuccessfulmenu ();
			}
		}
	}
}
