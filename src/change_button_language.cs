/*
 * Each frame, sets the attached Text to the word for change in the language given by the language
 * preference. The strings for values 0 to 5 are hard-coded here.
 */
using UnityEngine;
using UnityEngine.UI;


public class change_button_language : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}

  

    int language;
    string strtext;

    // Update is called once per frame
    void Update () {
        


        language = PlayerPrefs.GetInt("language");

        // Any other value keeps the previous word, so the label stays as it was.
        if (language == 0)
        {
            strtext = "CHANGE";

        }
        else if (language == 1)
        {
            strtext = "ALTERAR";

        }
        else if (language == 2)
        {
            strtext = "CAMBIO";

        }
        else if (language == 3)
        {
            strtext = "WECHSELN";
        }
        else if (language == 4)
        {
            strtext = "GANTI";
        }
        else if (language == 5)
        {
            strtext = "ИЗМЕНЕНИЕ";
        }

        transform.GetComponent<Text>().text = strtext;
    }
}
