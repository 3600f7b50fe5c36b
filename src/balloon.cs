/*
 * Moves the object sideways by Screen.width / 1200 per frame and turns back once it is a sixth of
 * the screen width past either edge. On a 1200-pixel screen that is 1 unit per frame, turning at
 * 1400 and -200.
 */
using UnityEngine;

public class balloon : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}

    bool direction = true;
	// Update is called once per frame
	void Update () {
        Vector3 pos = transform.position;
       
        if (transform.position.x > Screen.width + Screen.width / 6)
        {
            direction = false;
        }
        else if (transform.position.x < -Screen.width / 6)
        {
            direction = true;
        }

        if (direction == true)
        {

            pos.x = pos.x + Screen.width / 1200f;
            transform.position = pos;
        }
        else
        {
            pos.x = pos.x - Screen.width / 1200f;
            transform.position = pos;

        }
    }
}
