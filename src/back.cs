/*
 * Pins its object near the top-right corner every frame and forwards a back press to game_script
 * on the Main Camera.
 */
using UnityEngine;

public class back : MonoBehaviour {

	private float screenwidth = Screen.width / 20;
	private float screenheight = Screen.height / 20;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		GameObject back = transform.gameObject;
		Vector3 backpos = back.transform.position;
		// Both offsets use screenheight, which is an integer division: at 1920×1080, 1080/20 = 54
		// and 1.5 × 54 = 81, giving x 1839 and y 999.
		backpos.x = Screen.width - (1.5f * screenheight);
		backpos.y = Screen.height - (1.5f * screenheight);
		back.transform.position = backpos;


	}
	public void backaction (){
		GameObject.Find ("Main Camera").transform.gameObject.GetComponent<game_script> ().back ();
	}
}
