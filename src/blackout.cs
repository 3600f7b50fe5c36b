/*
 * Fades the logo Image's alpha by 0.01 every 0.01 seconds, keeping the colour white. The alpha
 * rises towards 1 while fadein is true, and falls towards 0 once another script such as earthquake
 * sets fadein to false. Both fade methods run on the same repeating timer, but only the one
 * matching fadein changes anything.
 */
using UnityEngine;
using UnityEngine.UI;

public class blackout : MonoBehaviour {

    public GameObject logo;
    public bool fadein = true;

    UnityEngine.UI.Image black_cover;
    float transparency;
    bool stop;

	// Use this for initialization
	void Start () {
        black_cover = logo.GetComponent<UnityEngine.UI.Image>();


        InvokeRepeating("fadeinfunc", 0f, .01f);
        InvokeRepeating("fadeoutfunc", 0f, .01f);
    }

    // Update is called once per frame
    void Update () {
	}

 

    public void fadeinfunc()
    {
        if (fadein == true && stop == false && transparency <= 1)
        {
            transparency = transparency + .01f;
            black_cover.color = new Color(1f,1f,1f,transparency);//rgb & alpha
        }
    }

    public void fadeoutfunc()
    {
        if (fadein == false && stop == false && transparency >= 0)
        {
            transparency = transparency - .01f;
            black_cover.color = new Color(1f, 1f, 1f, transparency);
        }
    }

}
