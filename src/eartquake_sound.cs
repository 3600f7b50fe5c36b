using UnityEngine;

public class eartquake_sound : MonoBehaviour {

    public AudioSource sound;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Polls the saved sound setting each frame so the quake audio follows a change at once.
        if (PlayerPrefs.GetInt("soundstatus") == 0)
        {
            sound = transform.GetComponent<AudioSource>();
            sound.mute = false;
        }
        else
        {
            sound = transform.GetComponent<AudioSource>();
            sound.mute = true;
        }
    }
}
