/*
 * A breakable block that reacts only when a collider named body hits it while the selected vehicle
 * is named Wrekking Ball. The hit speed picks a tier whenever either axis of the relative velocity
 * exceeds its limit. Above 6.5 the block explodes at once. Between 3.5 and 6.5 it cracks to the
 * broken sprite on the first hit and explodes on the second. Between 2 and 3.5 it only plays the
 * sound. A special block explodes on any hit above 3.5, and every sound follows the soundstatus
 * preference.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class concretesquare : MonoBehaviour {
    /// <summary>
    /// Counts cracking hits: 0 means intact, and 1 means the broken sprite is already showing.
    /// </summary>
    int spritenumber;
	// Use this for initialization
	void Start () {
		
	}

    public Sprite broken;
    // Update is called once per frame
    void Update () {
		
	}

    public bool special;

    float impactvelocity = 3.5f;

    float maxvelocity = 6.5f;

    public AudioSource explosion;

    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.name == "body")
        {
            GameObject gcamera = GameObject.Find("Main Camera");

            if (gcamera.GetComponent<game_script>().vehicles[gcamera.GetComponent<game_script>().vehicleindex].gameObject.name == "Wrekking Ball")
            {

                if (special)
                {
                    // Returning here stops a special block from also running the tiers below,
                    // which could start a second explosion coroutine.
                    if ((Mathf.Abs(collision.relativeVelocity.y) > impactvelocity || Mathf.Abs(collision.relativeVelocity.x) > impactvelocity))
                    {
                        StartCoroutine(explosionsound());
                        return;
                    }
                }

                if ((Mathf.Abs(collision.relativeVelocity.y) > maxvelocity || Mathf.Abs(collision.relativeVelocity.x) > maxvelocity))
                {
                    StartCoroutine(explosionsound());
                }
                else if ((Mathf.Abs(collision.relativeVelocity.y) > impactvelocity || Mathf.Abs(collision.relativeVelocity.x) > impactvelocity))
                {
                    

                    // For example, take two hits of 5 on x. The first swaps in the broken sprite
                    // and sets spritenumber to 1. The second starts the explosion coroutine.
                    if (spritenumber == 0)
                    {

                        if (PlayerPrefs.GetInt("soundstatus") == 0)
                        {
                            explosion.mute = false;
                        }
                        else
                        {
                            explosion.mute = true;
                        }

                        explosion.Play();
                        gameObject.GetComponent<SpriteRenderer>().sprite = broken;
                    }
                    else if (spritenumber == 1)
                    {                        

                        if (PlayerPrefs.GetInt("soundstatus") == 0)
                        {
                            explosion.mute = false;
                        }
                        else
                        {
                            explosion.mute = true;
                        }

                        StartCoroutine(explosionsound());
                    }



                    spritenumber++;

                }
                else if ((Mathf.Abs(collision.relativeVelocity.y) > 2f || Mathf.Abs(collision.relativeVelocity.x) > 2f))
                {
                    if (PlayerPrefs.GetInt("soundstatus") == 0)
                    {
                        explosion.mute = false;
                    }
                    else
                    {
                        explosion.mute = true;
                    }
                    explosion.Play();
                }

            }

        }
    }

    IEnumerator explosionsound()
    {
        if (PlayerPrefs.GetInt("soundstatus") == 0)
        {
            explosion.mute = false;
        }
        else
        {
            explosion.mute = true;
        }

        // The sprite is hidden at once, but the object is destroyed only after the clip's full
        // length has passed.
        gameObject.GetComponent<SpriteRenderer>().enabled = false;
        explosion.Play();
        yield return new WaitForSeconds(explosion.clip.length);
        Destroy(gameObject);
    }
}
