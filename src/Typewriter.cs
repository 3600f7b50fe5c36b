/*
 * Types out a localised mission message one character at a time, with a sound per character. Start
 * picks the text for the language saved in PlayerPrefs and schedules AnimateText every 0.054 s.
 * Update keeps the sound muted or unmuted and shows or hides the "Mission Box" when the game is
 * paused. Only Update builds the text array and sets starttyping, so AnimateText does nothing
 * until then. While typing, the "Control button" is hidden. removemissionbox clears the text and
 * brings the button back.
 */
using UnityEngine;
using UnityEngine.UI;

public class Typewriter : MonoBehaviour
{
    public Text text;
    private bool once;
    public bool displaymissionbox;
    private int language;
    public string DisplayText;
    public string englishtext;
    public string portugesetext;
    public string spanishtext;
    public string germantext;
    public string indonesiantext;
    public string russiantext;
    private string[]DisplayTextarray;
    private int currentlyDisplayingText ;
    private AudioSource type;
    bool starttyping;
    public int i;
    void Start ()
    {
       type = transform.GetComponent<AudioSource>();
       // The first call comes before any Update, but starttyping is still false, so AnimateText
       // exits without reading the unset array.
       InvokeRepeating("AnimateText", 0.0f,0.054f);
        
       language = PlayerPrefs.GetInt("language");
       // Indices 0–5 choose a language. Any other saved value keeps whatever DisplayText the
       // inspector holds.
       if(language==0)
       {
           DisplayText = englishtext;
       }
       if(language==1)
       {
           DisplayText = portugesetext;
       }
       if(language==2)
       {
           DisplayText = spanishtext;
       }
        if(language==3)
       {
           DisplayText = germantext;
       }
         if(language==4)
       {
           DisplayText = indonesiantext;
       }
         if(language==5)
       {
           DisplayText = russiantext;
       }

       

    }

  
    // Update is called once per frame
    void Update()
    {
     
        // A "soundstatus" of 0 means sound on. Any other value mutes the typing clip.
        if (PlayerPrefs.GetInt("soundstatus") == 0)
        {
            type = transform.GetComponent<AudioSource>();
            type.mute = false;
        }
        else
        {
            type = transform.GetComponent<AudioSource>();
            type.mute = true;
        }
       
        if(displaymissionbox==true)
        {           
          DisplayTextarray = new string[]{DisplayText};
          text = transform.GetComponent<Text>();
          starttyping=true;
          
        }
        game_script gs = GameObject.Find("Main Camera").GetComponent<game_script>();
        // While paused, starttyping keeps its last value, but the box is hidden.
        if(!gs.pausestate){
            if(displaymissionbox == true)
            {
                GameObject mission_box = GameObject.Find("Canvas").transform.Find("Mission Box").gameObject;
                mission_box.SetActive(true);
                starttyping=true;
            }
            else{
                starttyping=false;
            }
        }
        else{
            GameObject mission_box = GameObject.Find("Canvas").transform.Find("Mission Box").gameObject;
            mission_box.SetActive(false);
        }
     
    }
     public  void AnimateText()
     {
        if (displaymissionbox ==true)
        {
         

            if (starttyping == true )
            {
     
                // The bound is Length + 1 so that the last Substring shows the whole string. For
                // "Hi", i goes 0→"" then 1→"H" then 2→"Hi", and i = 3 stops the typing.
                if (i < DisplayTextarray[currentlyDisplayingText].Length + 1)
                {
                    type.Play();
                    text.text = DisplayTextarray[currentlyDisplayingText].Substring(0, i);
                    i++;
                    GameObject apgiveButton = GameObject.Find("Canvas").transform.Find("Control button").gameObject;
                    apgiveButton.SetActive(false);
                }

            }
        }
     }

 /// <summary>
 /// Called to dismiss the box. Setting displaymissionbox false stops both AnimateText and Update
 /// from reopening it.
 /// </summary>
 public  void removemissionbox()
 {   
     DisplayTextarray=new string[]{string.Empty};
     text.text=string.Empty;
     GameObject apgiveButton = GameObject.Find("Canvas").transform.Find("Control button").gameObject;
     apgiveButton.SetActive(true);
     displaymissionbox=false;
     }
 }
