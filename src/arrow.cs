/*
 * Shows a UI arrow image for a few seconds and slides it sideways as a direction hint while the
 * Mission Box is hidden. startarrow arms it. A once-per-second invocation counts seconds only
 * while the arrow is active and no Mission Box shows. FixedUpdate hides and disarms the arrow when
 * that count reaches displaytime. Update hides the image during pause or while the Mission Box is
 * up, and FixedUpdate shows it again afterwards.
 */
using UnityEngine;
using UnityEngine.UI;

public class arrow : MonoBehaviour {

    void Start()
    {
       InvokeRepeating("counttime", 0f, 1f);
        if (active == false)
        {
            transform.GetComponent<Image>().enabled = false;
        }        
	}
    public bool active;
    public bool direction = true;
    int count;
    /// <summary>
    /// Number of seconds the arrow stays up, compared against count, which counttime raises once
    /// per second.
    /// </summary>
    int displaytime = 4;
	// Update is called once per frame
	void Update () {
        if (active)
        {
            if (Time.timeScale == 0 || GameObject.Find("Canvas").transform.Find("Mission Box").gameObject.activeSelf)
            {
                transform.GetComponent<Image>().enabled = false;
            }
        }

    }

    public void counttime()
    {
        if (active && GameObject.Find("Canvas").transform.Find("Mission Box").gameObject.activeSelf == false)
        {           
            count++;
        }
    }

    private void FixedUpdate()
    {
        Vector3 pos = transform.position;

        if (active && GameObject.Find("Canvas").transform.Find("Mission Box").gameObject.activeSelf == false)
        {
            transform.GetComponent<Image>().enabled = true;

            if (direction == true)
            {
                transform.localScale = new Vector3(1f, 1f, 1f);

                // These are integer divisions. On an 1100-pixel screen the arrow steps right 3
                // pixels from 550 and snaps back to 550 on reaching 650, so it loops over that
                // band.
                if (transform.position.x < Screen.width/2 + Screen.width/11)
                {
                    pos.x = pos.x + Screen.width / 300;              
                    transform.position = pos;
                }
                else if (transform.position.x >= Screen.width / 2 + Screen.width / 11)
                {
                    pos.x = Screen.width / 2;
                    transform.position = pos;
                }
            }
            else
            {
                // A negative x scale mirrors the image so the arrow points left.
                transform.localScale = new Vector3(-1f, 1f, 1f);

                if (transform.position.x > Screen.width / 2 - Screen.width / 11)
                {
                    pos.x = pos.x - Screen.width / 300;
                    transform.position = pos;

                }

                else if (transform.position.x <= Screen.width / 2 - Screen.width / 11)
                {
                    pos.x = Screen.width / 2;
                    transform.position = pos;
                }
            }
        }

        if (count >= displaytime)
        {
            active = false;
            count = 0;
            transform.GetComponent<Image>().enabled = false;
        }
      
    }


    public void startarrow(bool actualdirection)
    {
        count = 0;
        active = true;
        direction = actualdirection;
    }
}
