using UnityEngine;

public class button_zoom : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Rest scale captured once, so repeated presses always enlarge from the original size and
        // never compound.
        scale = transform.localScale;
	}

    Vector3 scale;

    // Update is called once per frame
    void Update () {
		
	}

    public void MouseDown()
    {
        Vector3 tempscale = scale;
        // Press feedback: 7% larger, z unchanged.
        tempscale.x = 1.07f * tempscale.x;
        tempscale.y = 1.07f * tempscale.y;
        transform.localScale = tempscale;
               
    }

    public void MouseUp()
    {
        transform.localScale = scale;

    }

}
