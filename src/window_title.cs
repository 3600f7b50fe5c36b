using UnityEngine;

/// <summary>
/// Keeps the three menu titles 8 by 2 cells of GUI_script's 20 by 20 screen grid.
/// </summary>
public class window_title : MonoBehaviour {

	private float screenwidth = Screen.width/20;
	private float screenheight = Screen.height/20;

	void Update () {
		Vector2 size = new Vector2 (8*screenwidth, 2*screenheight);
		transform.Find ("Pause Menu").Find ("paused_title").GetComponent<RectTransform> ().sizeDelta = size;
		transform.Find ("Gameover Menu").Find ("gameover_title").GetComponent<RectTransform> ().sizeDelta = size;
		transform.Find ("Mission Successful Menu").Find ("missionsuccessful_title").GetComponent<RectTransform> ().sizeDelta = size;
	}
}
