/*
 * Plays a one-shot explosion effect: the sound and the animation start together, the sprite hides
 * partway through the animation, and the object destroys itself when the sound ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Level_13_Explosion : MonoBehaviour
{

    Animation anim;
    public AudioSource explosion_sound;
    void Awake()
    {
        GameObject MainCamera = GameObject.Find("Main Camera");
        // While the game is paused the mute state is left as it is; otherwise soundstatus 0
        // unmutes and any other value mutes.
        if (MainCamera.GetComponent<game_script>().pausestate)
        { }
        else
        {
            if (PlayerPrefs.GetInt("soundstatus") == 0)
            { 
            explosion_sound.mute = false; 
            }
            else
            { explosion_sound.mute = true;
            }
        }
    }

    IEnumerator Start()
    {

        StartCoroutine(destroygameobj());
         explosion_sound.Play();
        anim = GetComponent<Animation>();
        anim.Play();
         // For example, a 3.5 s clip hides the sprite after 1 s.
         yield return new WaitForSeconds(anim.clip.length/3.5f);
        GetComponent<SpriteRenderer>().enabled = false;
    }

    IEnumerator destroygameobj()
    {
        yield return new WaitForSeconds(explosion_sound.clip.length);
        Destroy(transform.gameObject);
    }
}
