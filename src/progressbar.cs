using UnityEngine;

public class progressbar : MonoBehaviour {

	public bool start = false;
	private float scale = 0.5f;

	// Use this for initialization
	void Start () {
		InvokeRepeating ("progressbarupdate", 0f, 0.05f);	
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	private void progressbarupdate()
	{
		if (start == true) {
			// Adds 180/9600 = 0.01875 per 0.05 s tick, so scale grows 0.375 per second from 0.5.
			scale = scale + (180.0f/(60.0f * 160.0f));
				transform.localScale = new Vector3(scale, 1, 1);
		}
	}
}
