using UnityEngine;

/// <summary>
/// Keeps the mission box 16 by 6 cells of GUI_script's 20 by 20 screen grid.
/// </summary>
public class mission_box_resize : MonoBehaviour {

	private float screenwidth = Screen.width/20;
	private float screenheight = Screen.height/20;

	void Update () {
		transform.Find ("mission box").GetComponent<RectTransform> ().sizeDelta = new Vector2 (16*screenwidth, 6*screenheight);
	}
}
