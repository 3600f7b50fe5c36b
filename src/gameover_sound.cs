using UnityEngine;

public class gameover_sound : MonoBehaviour {

	private AudioSource gameoversound;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Reads the sound setting every frame so a change applies while the sound plays.
		gameoversound = transform.GetComponent<AudioSource> ();

		if(PlayerPrefs.GetInt("soundstatus") == 0)
		{
			gameoversound.mute = false;
		}
		else
		{
			gameoversound.mute = true;
		}
	}
}
