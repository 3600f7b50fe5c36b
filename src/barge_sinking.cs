/*
 * Lowers the object by decrementy once per second, starting at once. It only moves while the
 * Canvas Mission Box is hidden, so it holds still while a mission message is up.
 */
using UnityEngine;

public class barge_sinking : MonoBehaviour {

    public float decrementy = 0.001f;
	// Use this for initialization
	void Start () {
        InvokeRepeating("sinkbarge", 0f, 1f);
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void sinkbarge ()
    {
        if (GameObject.Find("Canvas").transform.Find("Mission Box").gameObject.activeSelf == false)
        {
            Vector3 pos = transform.position;
            pos.y -= decrementy;
            transform.position = pos;

        }       
    }
}
