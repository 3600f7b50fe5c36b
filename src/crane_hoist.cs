/*
 * Moves the object sideways by Screen.width / 8000 per frame, between one third and two thirds of
 * the screen width. On an 800-pixel screen it steps 0.1 and turns at about 533 and 267.
 */
using UnityEngine;

public class crane_hoist : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}


    bool direction = true;

    // Update is called once per frame
    void Update () {
        Vector3 pos = transform.position;

        if (transform.position.x > Screen.width - Screen.width / 3f)
        {
            direction = false;
        }
        else if (transform.position.x < Screen.width - Screen.width / 1.5f)
        {
            direction = true;
        }

        if (direction == true)
        {

            pos.x = pos.x + Screen.width / 8000f;
            transform.position = pos;
        }
        else
        {
            pos.x = pos.x - Screen.width / 8000f;
            transform.position = pos;

        }
    }
}
