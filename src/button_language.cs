/*
 * Each frame, sets the attached Text to one of the six inspector strings, chosen by the language
 * preference. Values 0 to 5 map to the fields in their declared order, English through Russian.
 */
using UnityEngine;
using UnityEngine.UI;

public class button_language : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}

    int language;
    string strtext;

    public string englishtext;
    public string portugesetext;
    public string spanishtext;
    public string germantext;
    public string indonesiantext;
    public string russiantext;

    // Update is called once per frame
    void Update () {
        
        language = PlayerPrefs.GetInt("language");

        // A value outside 0 to 5 leaves strtext as it was. The Text then keeps the last string
        // shown, or gets null if no value has matched yet.
        if (language == 0)
        {
            strtext = englishtext;
        }
        else if (language == 1)
        {
            strtext = portugesetext;
        }
        else if (language == 2)
        {
            strtext = spanishtext;
        }
        else if (language == 3)
        {
            strtext = germantext;
        }
        else if (language == 4)
        {
            strtext = indonesiantext;
        }
        else if (language == 5)
        {
            strtext = russiantext;
        }


        transform.GetComponent<Text>().text = strtext;
    }
}
