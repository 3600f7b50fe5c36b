/*
 * Runs a two-stage rescue mission by polling the game_script on this object every physics step.
 * When objectsfilled is true and jointcount is zero, it destroys the crate and pauses actions. It
 * then reveals the Fire and the Wagon's explosion, turns on fire and the game timer, and types a
 * localized warning into the mission box. Once game_script reports the fire doused, it reveals the
 * checkpoint, pauses again and types localized ambulance instructions. The two flags keep each
 * stage from repeating.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Desert_level_6 : MonoBehaviour
{
    public Sprite fireman;
    bool missionboxdisplayed;
    /// <summary>
    /// Latch for the second stage; without it the checkpoint, pause and mission box would be redone
    /// every step while firedoused stays true.
    /// </summary>
    bool ambulancebox;
    /// <summary>
    /// Assigned in the inspector and destroyed when the first stage starts.
    /// </summary>
    public GameObject crate;
    int language;

    void Start()
    {
        
    }

    void FixedUpdate()
    {

        // All three must hold in one step; for example objectsfilled true with jointcount 1 leaves
        // the level unchanged.
        if (transform.GetComponent<game_script>().objectsfilled == true && missionboxdisplayed == false && transform.GetComponent<game_script>().jointcount == 0)
        {
            // Unity's Destroy removes the crate after the current update loop, not immediately.
            Destroy(crate);
            transform.GetComponent<game_script>().pausestopallactions();
            missionboxdisplayed = true;
            // The Fire and explosion objects are reached through their parents with
            // transform.Find, which also returns inactive children, unlike GameObject.Find.
            GameObject fire = GameObject.Find("Level_Objects").transform.Find("Fire").gameObject;
            fire.SetActive(true);
            GameObject.Find("Wagon").transform.Find("explosion").transform.gameObject.SetActive(true);
            GameObject missionbox = GameObject.Find("Canvas").transform.Find("Mission Box").gameObject;
            missionbox.SetActive(true);
            
            // PlayerPrefs.GetInt returns 0 when the key was never saved, so the English text is
            // the default.
            language = PlayerPrefs.GetInt("language");
            // Any value outside 0 to 5 matches no branch and leaves the text empty, so the box
            // types nothing.
            string text = string.Empty;
            if (language == 0)
            {
                text = "One of the Explosive Crates has exploded!! Douse the fire and save the driver in time!!!";
            }
            else if (language == 1)
            {
                text = "Uma das caixas explosivas explodiu !! Apagar o fogo e salvar o motorista em vez !!!";
            }
            else if (language == 2)
            {
                text = "Una de las cajas explosivas se ha disparado !! Apagar el fuego y salvar al conductor en tiempo !!!";
            }
            else if (language == 3)
            {
                text = "Einer der Sprengkörper Kisten explodiert !! das Feuer ablöschen und den Fahrer in der Zeit sparen !!!";
            }
            else if (language == 4)
            {
                text = "Salah satu krat peledak telah meledak !! Memadamkan api dan menyelamatkan pengemudi dalam waktu !!!";
            }
            else if (language == 5)
            {
                text = "Один из взрывоопасным Crates взорвалась !! Погасите огонь и спасти водителя во времени !!!";
            }

            // Setting usefire is what later lets the second stage's condition pass once firedoused
            // becomes true.
            transform.GetComponent<game_script>().usefire = true;
            transform.GetComponent<game_script>().usegametimer = true;
            GameObject.Find("Canvas").transform.Find("Control button").Find("Switch").Find("Timer").gameObject.SetActive(true);
            GameObject.Find("Canvas").transform.Find("Mission Box").Find("mission box").Find("mission text").GetComponent<Typewriter>().displaymissionbox = true;
            GameObject.Find("Canvas").transform.Find("Mission Box").Find("mission box").Find("mission text").GetComponent<Typewriter>().i = 0;
            GameObject.Find("Canvas").transform.Find("Mission Box").Find("mission box").Find("mission text").GetComponent<Typewriter>().DisplayText = text;
            GameObject.Find("Canvas").transform.Find("Mission Box").Find("mission box").Find("character").gameObject.GetComponent<Image>().sprite = fireman;
        }

        // This stage does not check missionboxdisplayed; it depends on usefire, which this class
        // sets only in the first stage.
        if (transform.GetComponent<game_script>().usefire == true && transform.GetComponent<game_script>().firedoused == true && ambulancebox == false)
        {
            // The inactive checkpoint is enabled here, so it only appears after the fire is out.
            GameObject.Find("Level_Objects").transform.Find("checkpoint").gameObject.SetActive(true);
            transform.GetComponent<game_script>().pausestopallactions();
            ambulancebox = true;
            GameObject missionbox = GameObject.Find("Canvas").transform.Find("Mission Box").gameObject;
            missionbox.SetActive(true);
            
            // Read again rather than reused, so a language change between stages is picked up.
            language = PlayerPrefs.GetInt("language");
            string text = string.Empty;
            if (language == 0)
            {
                text = "Move Ambulance to the green spot and save the Truck Driver";
            }
            else if (language == 1)
            {
                text = "Mova ambulância para o ponto verde e salvar o motorista do caminhão";
            }
            else if (language == 2)
            {
                text = "Mover la ambulancia al lugar verde y guardar el conductor de camión";
            }
            else if (language == 3)
            {
                text = "Verschieben Krankenwagen auf dem grünen Punkt und speichern Sie die LKW-Fahrer";
            }
            else if (language == 4)
            {
                text = "Pindahkan Ambulance ke tempat hijau dan menyimpan Driver Truck";
            }
            else if (language == 5)
            {
                text = "Перемещение скорой медицинской помощи зеленого пятна и сохранить водителя грузовика";
            }

            // Same typewriter setup as the first stage with the same portrait; the timer is left
            // as it is.
            GameObject.Find("Canvas").transform.Find("Mission Box").Find("mission box").Find("mission text").GetComponent<Typewriter>().displaymissionbox = true;
            GameObject.Find("Canvas").transform.Find("Mission Box").Find("mission box").Find("mission text").GetComponent<Typewriter>().i = 0;
            GameObject.Find("Canvas").transform.Find("Mission Box").Find("mission box").Find("mission text").GetComponent<Typewriter>().DisplayText = text;
            GameObject.Find("Canvas").transform.Find("Mission Box").Find("mission box").Find("character").gameObject.GetComponent<Image>().sprite = fireman;
        }
    }
}
