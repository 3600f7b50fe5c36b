/*
 * Plays a one-shot explosion. Awake sets the sound's mute from the soundstatus preference, but
 * leaves it unchanged while the game is paused. Start plays the sound and animation, then hides
 * the sprite after the animation length divided by 3.5. At the same time, destroygameobj waits out
 * the sound clip, sets explosionoccured on the Main Camera's game_script, and destroys the parent
 * object, taking this one with it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class explosion : MonoBehaviour {

    Animation anim;

    public AudioSource explosion_sound;
	// Use this for initialization
	void Awake () {

        GameObject gcamera = GameObject.Find("Main Camera");

        if (gcamera.GetComponent<game_script>().pausestate)
        {
            

        }
        else if (PlayerPrefs.GetInt("soundstatus") == 0)
        {            
            explosion_sound.mute = false;
        }
        else
        {
            explosion_sound.mute = true;
        }
		
	}
	
	IEnumerator Start () {

        StartCoroutine(destroygameobj());

        explosion_sound.Play();//sound
        anim = GetComponent<Animation>();
        anim.Play();
        yield return new WaitForSeconds(anim.clip.length/3.5f);
        GetComponent<SpriteRenderer>().enabled = false;// hide it
	}

    IEnumerator destroygameobj()
    {
        yield return new WaitForSeconds(explosion_sound.clip.length);
        GameObject gcamera = GameObject.Find("Main Camera");
        game_script gamescript = gcamera.GetComponent<game_script>();
         gamescript.explosionoccured = true;

        Destroy(transform.parent.gameObject);
    }
}
