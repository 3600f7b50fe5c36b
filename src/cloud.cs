using UnityEngine;

/// <summary>
/// Lays a row of count + 1 clouds at initialypos; individualcloud drifts each one and wraps it
/// back into the row.
/// </summary>
public class cloud : MonoBehaviour {

	public int count;
	public GameObject cloudobject;
	public float initialypos;

	void Start () {
		// Side by side, each a cloud width apart less the 0.2 overlap individualcloud wraps with.
		float width = 2 * cloudobject.GetComponent<SpriteRenderer> ().bounds.extents.x - 0.2f;
		for (int i = 0; i <= count; i++) {
			GameObject c = Instantiate (cloudobject) as GameObject;
			c.transform.SetParent (transform);
			c.transform.position = new Vector3 (transform.position.x + i * width, initialypos, 1);
			c.SetActive (true);
		}
	}
}
