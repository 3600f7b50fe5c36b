/*
 * Blinks the child orange_light without condition: blink is only ever true, so every one-second
 * startblink call runs a coroutine that shows the light 0.5 seconds and hides it 0.5 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class orange_blink_always : MonoBehaviour {

	private bool blink = true;

	// Use this for initialization
	void Start () {
		InvokeRepeating ("startblink", 0f, 1.0f);
	}
	
	// Update is called once per frame
	void Update () {
	}

	IEnumerator blink_anim()
	{
		if (blink == true) {
			transform.Find ("orange_light").gameObject.SetActive (true);
			yield return new WaitForSeconds (0.5f);
			transform.Find ("orange_light").gameObject.SetActive (false);
			yield return new WaitForSeconds (0.5f);
			StopCoroutine (blink_anim());
		}
	}

	public void startblink()
	{
		if (blink == true) {
			StartCoroutine(blink_anim());
		}
	}
}
