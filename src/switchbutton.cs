using UnityEngine;

/// <summary>
/// Keeps the Switch button one height cell square, on GUI_script's 20 by 20 screen grid.
/// </summary>
public class switchbutton : MonoBehaviour {

	private float screenheight = Screen.height/20;

	void Update () {
		transform.Find ("Control button").Find ("Switch").GetComponent<RectTransform> ().sizeDelta = new Vector2 (screenheight, screenheight);
	}
}
