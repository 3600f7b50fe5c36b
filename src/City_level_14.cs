/*
 * Polls the game_script on this object every physics step to run a two-stage fire mission. Once
 * objectsfilled becomes true, it pauses actions and enables the Fire object, the timer and the
 * mission box. It then hands the typewriter its text and sets the fireman portrait. When
 * game_script reports fire in use and doused, it creates the mission successful menu.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class City_level_14 : MonoBehaviour
{
    public Sprite fireman;
    /// <summary>
    /// Latches that keep each stage from repeating on later physics steps.
    /// </summary>
    bool missionboxdisplayed;
    bool missionsuccessfuldisplayed;
    
    void Start()
    {
        
    }

    void FixedUpdate()
    {

        if (transform.GetComponent<game_script>().objectsfilled == true && missionboxdisplayed == false)
        {
            transform.GetComponent<game_script>().pausestopallactions();
            missionboxdisplayed = true;
            GameObject fire = GameObject.Find("Level_Objects").transform.Find("Fire").gameObject;
            fire.SetActive(true);
            GameObject missionbox = GameObject.Find("Canvas").transform.Find("Mission Box").gameObject;
            missionbox.SetActive(true);
            string text = "The Gas Tank has ruptured!! Douse the flames before it explodes into a massive fireball!!";
            transform.GetComponent<game_script>().usefire = true;
            transform.GetComponent<game_script>().usegametimer = true;
            GameObject.Find("Canvas").transform.Find("Control button").Find("Switch").Find("Timer").gameObject.SetActive(true);
            GameObject.Find("Canvas").transform.Find("Mission Box").Find("mission box").Find("mission text").GetComponent<Typewriter>().displaymissionbox = true;
            GameObject.Find("Canvas").transform.Find("Mission Box").Find("mission box").Find("mission text").GetComponent<Typewriter>().i = 0;
            GameObject.Find("Canvas").transform.Find("Mission Box").Find("mission box").Find("mission text").GetComponent<Typewriter>().DisplayText = text;
            GameObject.Find("Canvas").transform.Find("Mission Box").Find("mission box").Find("character").gameObject.GetComponent<Image>().sprite = fireman;
        }

        // Requiring usefire, which this class sets in the first stage, ties success to the fire
        // mission, and the latch keeps the menu from being created every step.
        if (transform.GetComponent<game_script>().usefire == true && transform.GetComponent<game_script>().firedoused == true && missionsuccessfuldisplayed == false)
        {
            missionsuccessfuldisplayed = true;
            transform.GetComponent<game_script>().createpmissionsuccessfulmenu();
        }

    }    
}
