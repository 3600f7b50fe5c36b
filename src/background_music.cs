/*
 * Plays the attached background track and keeps its object alive across scene loads. It unmutes
 * when the musicstatus preference is 0 and mutes when it is 1, leaving other values unchanged.
 * Awake applies this before Start plays, and Update rechecks it every frame.
 */
using UnityEngine;

public class background_music : MonoBehaviour {

    AudioSource audiosource;
	// Use this for initialization
	void Start () {
        audiosource = transform.GetComponent<AudioSource>();
        audiosource.Play();
        DontDestroyOnLoad(transform.gameObject);	
	}

    void Awake()
    {
        audiosource = transform.GetComponent<AudioSource>();

        if (PlayerPrefs.GetInt("musicstatus") == 0)
        {
            audiosource.mute = false;
        }
        else if (PlayerPrefs.GetInt("musicstatus") == 1)
        {
            audiosource.mute = true;
        }
    }

	// Update is called once per frame
	void Update () {
        if (PlayerPrefs.GetInt("musicstatus") == 0)
        {
            audiosource.mute = false;
        }
        else if (PlayerPrefs.GetInt("musicstatus") == 1)
        {
            audiosource.mute = true;
        }

	}
}
