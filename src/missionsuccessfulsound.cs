using UnityEngine;

public class missionsuccessfulsound : MonoBehaviour {

	private AudioSource missionsuccessfulsounds;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Reads the sound setting every frame so a change applies while the sound plays.
		missionsuccessfulsounds = transform.GetComponent<AudioSource> ();

		if(PlayerPrefs.GetInt("soundstatus") == 0)
		{
			missionsuccessfulsounds.mute = false;
		}
		else
		{
			missionsuccessfulsounds.mute = true;
		}
	}
}
