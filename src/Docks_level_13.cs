/*
 * Runs the level's fire mission from FixedUpdate on the object that carries game_script. Once
 * game_script reports objectsfilled, it pauses play, reveals the fire and the wagon explosion, and
 * opens the mission box with a localized prompt typed out by Typewriter. It then switches
 * game_script into fire and timer mode and waits for firedoused before showing the success menu.
 */
using UnityEngine;
using UnityEngine.UI;


public class Docks_level_13 : MonoBehaviour
{
    public Sprite fireman;
    /// <summary>
    /// Guards for the two one-shot blocks below; without them the setup and the success menu would
    /// run again on every physics step.
    /// </summary>
    private bool missionboxdisplayed;
    private bool missionsuccessfuldisplayed;
    private int language;
    // Start is called before the first frame update
    void Start()
    {
    }

    void FixedUpdate()
    {
        if (transform.GetComponent<game_script>().objectsfilled && !missionboxdisplayed)
        { 
            transform.GetComponent<game_script>().pausestopallactions();
            missionboxdisplayed = true;
            GameObject firecollider = GameObject.Find("Level_Objects").transform.Find("Fire").gameObject;
            firecollider.SetActive(true);
            GameObject firedisaster = GameObject.Find("Level_Objects").transform.Find("Wagon").Find("explosion").transform.gameObject;
            firedisaster.SetActive(true);
            GameObject missionbox = GameObject.Find("Canvas").transform.Find("Mission Box").gameObject;
            missionbox.SetActive(true);
            // The stored language index 0 to 5 picks one of six translations of the mission
            // prompt.
            language = PlayerPrefs.GetInt("language");
            string text = string.Empty;
            if (language==0)
            { text = "There has been a massive explosion on board the boat. Douse the fire before its too late!!"; }
            else if (language == 1)
            { text = "Houve uma enorme explosão a bordo do barco. Apagar o fogo antes que seja tarde demais !!"; }
            else if (language == 2)
            { text = "No ha habido una explosión masiva a bordo del barco. Apagar el fuego antes de que sea demasiado tarde !!"; }
            else if (language == 3)
            { text = "Es hat das Boot eine massive Explosion an Bord. Begießen das Feuer, bevor es zu spät ist !!"; }
            else if (language == 4)
            { text = "Telah ada ledakan besar di papan perahu. Memadamkan api sebelum terlambat !!"; }
            else if (language == 5)
            { text = "Там был мощный взрыв на борту лодки. Погасите огонь, прежде чем его слишком поздно !!"; }
            
            // Setting usefire here is what makes the success check below reachable, since that
            // check requires usefire.
            transform.GetComponent<game_script>().usefire = true;
            transform.GetComponent<game_script>().usegametimer = true;
            GameObject.Find("Canvas").transform.Find("Control button").Find("Switch").Find("Timer").gameObject.SetActive(true);
            GameObject.Find("Canvas").transform.Find("Mission Box").Find("mission box").Find("mission text").GetComponent<Typewriter>().displaymissionbox = true;
            // Resets the Typewriter index before the new text is assigned so the prompt is typed
            // from its start.
            GameObject.Find("Canvas").transform.Find("Mission Box").Find("mission box").Find("mission text").GetComponent<Typewriter>().i = 0;
            GameObject.Find("Canvas").transform.Find("Mission Box").Find("mission box").Find("mission text").GetComponent<Typewriter>().DisplayText = text;
            GameObject.Find("Canvas").transform.Find("Mission Box").Find("mission box").Find("character").gameObject.GetComponent<Image>().sprite = fireman;
        }
        // Runs once when the fire is put out, and only after the mission setup above has switched
        // fire mode on.
        if (transform.GetComponent<game_script>().usefire && transform.GetComponent<game_script>().firedoused && !missionsuccessfuldisplayed)
        {
            missionsuccessfuldisplayed = true;
            transform.GetComponent<game_script>().createpmissionsuccessfulmenu();
        }
    }
}
