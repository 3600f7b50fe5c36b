using UnityEngine;

public class change_language : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void changelanguage(int lang)
    {
        // Read each frame by the language text scripts, so the change applies without reload.
        PlayerPrefs.SetInt("language", lang);
    }
}
