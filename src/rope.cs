/*
 * Draws a straight line between two objects every frame by moving the LineRenderer's two endpoints
 * to their positions.
 */
using UnityEngine;

public class rope : MonoBehaviour {

	private LineRenderer linerenderer;
	public GameObject initialpoint;
	public GameObject finalpoint;
	public bool defaultorder = true;
	public int order = -4;
	// Use this for initialization
	void Start () {
		linerenderer = transform.gameObject.GetComponent<LineRenderer> ();
	}
	
	// Update is called once per frame
	void Update () {
		createrope ();
	}

	void createrope(){
		linerenderer.SetPosition (0, initialpoint.transform.position);
		linerenderer.SetPosition (1, finalpoint.transform.position);
		// When defaultorder is true, the order field is ignored and the line sorts at -4.
		if (defaultorder) {
			linerenderer.sortingOrder = -4;
		}else{
			linerenderer.sortingOrder = order;
		}
	}
}
