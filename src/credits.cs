/*
 * Scrolls the credits up by Screen.height / 600 every 0.01 seconds while the Canvas Credits panel
 * is active. Start places them at -Screen.height / 3. Update wraps them back to -Screen.height / 2
 * once they pass one and a half screen heights. creditsreset restores the starting position.
 */
using UnityEngine;

public class credits : MonoBehaviour {

    bool creditsstatus;
	// Use this for initialization
	void Start () {

        Vector3 pos = transform.position;       
        pos.y = -Screen.height + Screen.height/1.5f;
        transform.position = pos;

        InvokeRepeating("startscrolling", 0f, .01f);
	}

    void startscrolling()
    {
        if (creditsstatus)
        {
            Vector3 pos = transform.position;
            pos.y = pos.y + Screen.height / 600f;            
            transform.position = pos;
        }
    }

    // Update is called once per frame
    void Update () {

        Vector3 pos = transform.position;

        GameObject Credits = GameObject.Find("Canvas").transform.Find("Credits").gameObject;

        if (Credits.activeSelf)
        {
            creditsstatus = true;
        }
        else
        {
            creditsstatus = false;
        }
      

        if (pos.y > (Screen.height + Screen.height / 2))
        {
            pos.y = -Screen.height + Screen.height/2;
            transform.position = pos;
        }

	}

    public void creditsreset()
    {
        Vector3 pos = transform.position;
        pos.y = -Screen.height + Screen.height / 1.5f;
        transform.position = pos;
    }
}
