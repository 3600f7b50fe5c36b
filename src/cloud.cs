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
		// Evenly spaced, so that count + 1 gaps make the jump individualcloud wraps a cloud by:
		// 2*(count+1)*extents - 0.2*(2*count+1).
		float width = 2 * cloudobject.GetComponent<SpriteRenderer> ().bounds.extents.x - 0.2f * (2 * count + 1) / (count + 1);
		for (int i = 0; i <= count; i++) {
			GameObject c = Instantiate (cloudobject) as GameObject;
			c.transform.SetParent (transform);
			c.transform.position = new Vector3 (transform.position.x + i * width, initialypos, 1);
			c.SetActive (true);
		}
	}
}
