using UnityEngine;

public class special_transparency_script : MonoBehaviour {

	public float transparency;

	void Start () {
		// Tints the sprite pure red. transparency is the alpha, from 0 (invisible) to 1 (opaque),
		// and is applied only once.
		transform.GetComponent<SpriteRenderer> ().color = new Color (1,0,0,transparency);
	}
	
	// Update is called once per frame
	void Update () {

	}
}
