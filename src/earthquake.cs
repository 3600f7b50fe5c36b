/*
 * Runs a scripted earthquake when a child collider of the Police Car enters this trigger. It
 * starts the screen shake and the earthquake audio, and while shake_screen.shake is on, Update
 * pauses all actions each frame. WaitAndStop times the rest of the scene. After 5 seconds it shows
 * the black cover. After 1 more second it stops the shake and shows the minutes text for 3
 * seconds, then sets the cover's blackout to fade out. One second later, displaymissionbox pauses
 * play again and opens the Mission Box with the fireman sprite. It also gives the Typewriter a
 * mission text in the language set by the language preference.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class earthquake : MonoBehaviour {

    public Sprite fireman;

	// Use this for initialization
	void Start () {
		
	}	

    /// <summary>
    /// Guards the trigger so the sequence starts at most once; later entries do nothing.
    /// </summary>
    bool start = false;
	// Update is called once per frame
	void Update () {

        GameObject Camera = GameObject.Find("Main Camera");

        // Calling pausestopallactions every frame during the shake keeps play halted for the full
        // 6 seconds until WaitAndStop turns the shake off.
        if (Camera.transform.GetComponent<shake_screen>().shake == true)
        {
            GameObject gcamera = GameObject.Find("Main Camera");
            gcamera.transform.GetComponent<game_script>().pausestopallactions();
        }
    }

    bool missionboxdisplayed = false;

    void OnTriggerEnter2D(Collider2D coll)
    {
        // Only a collider whose parent is the Police Car starts the earthquake.
        if (coll.gameObject.transform.parent != null && coll.gameObject.transform.parent.name == "Police Car" && start == false)
        {
            start = true;
            // The coroutine runs alongside the shake started below. From trigger to Mission Box
            // the sequence takes 10 seconds: waits of 5, 1, 3 and a final 1.
            StartCoroutine(WaitAndStop());

            GameObject Camera = GameObject.Find("Main Camera");
            Camera.transform.Find("earthquake_audio").gameObject.SetActive(true);
            Camera.GetComponent<shake_screen>().shake = true;
        }
    }

    IEnumerator WaitAndStop()
    {
        start = true;
        yield return new WaitForSeconds(5f);
        GameObject black = GameObject.Find("Canvas").transform.Find("black").gameObject;
        black.SetActive(true);//switch black for the fade in and start the fade out
        yield return new WaitForSeconds(1f);
        GameObject minutes = GameObject.Find("Canvas").transform.Find("minutes").gameObject;

        GameObject Camera = GameObject.Find("Main Camera");
        Camera.GetComponent<shake_screen>().shake = false;

        minutes.SetActive(true);
        yield return new WaitForSeconds(3f);
        minutes.SetActive(false);
        // The cover fades out only after the minutes text is hidden, so the scene reappears before
        // the Mission Box opens.
        black.GetComponent<blackout>().fadein = false;

        StartCoroutine(displaymissionbox(1f));

    }


    int language;

    /// <summary>
    /// Waits waitTime seconds, then pauses play before opening the Mission Box.
    /// </summary>
    IEnumerator displaymissionbox(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);       
        GameObject gamecamera = GameObject.Find("Main Camera");
        gamecamera.transform.GetComponent<game_script>().pausestopallactions();
        missionboxdisplayed = true;
        GameObject MissionBox = GameObject.Find("Canvas").transform.Find("Mission Box").gameObject;        
        MissionBox.SetActive(true);

        language = PlayerPrefs.GetInt("language");

        // A language value outside 0 to 5 leaves missiontext empty when it is handed to the
        // Typewriter.
        string missiontext = string.Empty;
        if (language == 0)
        {
            missiontext = @"Our city has just witnessed a major earthquake. Please report to the Headquarters for an emergency briefing. Take the Police car to the Green Marker !!!";
        }
        else if (language == 1)
        {
            missiontext = @"Nossa cidade acabara de testemunhar um grande terremoto. Informe para a Sede para um briefing de emergência. Pegue o carro de polícia para o Green Marker !!!";
        }
        else if (language == 2)
        {
            missiontext = @"Nuestra ciudad acababa de presenciar un gran terremoto. Sírvanse informar a la Sede de una reunión informativa de emergencia. ¡Lleve el coche de policía al marcador verde!";
        }
        else if (language == 3)
        {
            missiontext = @"Unsere Stadt hatte gerade ein großes Erdbeben erlebt. Bitte melden Sie sich an die Zentrale für eine Notfallbrief. Nimm das Polizeiauto zum Green Marker !!!!";
        }
        else if (language == 4)
        {
            missiontext = @"Kota kita baru saja menyaksikan Gempa besar. Silakan melapor ke Markas Besar untuk briefing darurat. Bawa mobil Polisi ke Marker Hijau !!!";
        }
        else if (language == 5)
        {
            missiontext = @"Наш город только что стал свидетелем крупного землетрясения. Просьба сообщить в штаб-квартиру о срочном брифинге. Возьмите полицейскую машину на зеленый маркер !!!";
        }


        GameObject.Find("Canvas").transform.Find("Mission Box").Find("mission box").Find("mission text").GetComponent<Typewriter>().i = 0;//reset
        GameObject.Find("Canvas").transform.Find("Mission Box").Find("mission box").Find("mission text").GetComponent<Typewriter>().displaymissionbox = true;//set to true to activate counter        
        GameObject.Find("Canvas").transform.Find("Mission Box").Find("mission box").Find("mission text").GetComponent<Typewriter>().DisplayText = missiontext;//set the text to display

        GameObject.Find("Canvas").transform.Find("Mission Box").Find("mission box").Find("character").gameObject.GetComponent<UnityEngine.UI.Image>().sprite = fireman;

    }
}
