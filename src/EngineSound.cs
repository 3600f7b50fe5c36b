/*
 * Mutes the engine audio unless the game is unpaused, the soundstatus preference is 0 and this
 * object is the selected vehicle. It also ramps the pitch between lowPtich and highPitch. The
 * increase flag picks the direction: up by rate, or down by a fixed 0.08.
 */
using UnityEngine;

public class EngineSound : MonoBehaviour
{
	//attach audio source from the vehicle we're moving on to this variable
	public AudioSource vehiclesound;
	//simulation of the sound of the accelaration of the wheels
	public float pitch = 0.5f;
	public float lowPtich = 0.5f;
    public float highPitch = 3f;
	public float rate = 0.01f;
	public bool increase = false;

	private void Awake ()
	{
        // Both repeat every 0.01 seconds, but each checks the increase flag the opposite way. So
        // only one of them changes the pitch in a given tick, and it never moves both ways at
        // once.
        InvokeRepeating("increasesound", 0f, 0.01f);
        InvokeRepeating("decreasesound", 0f, 0.01f);
    }
	
	private void Update ()
	{
        GameObject gcamera = GameObject.Find("Main Camera");
        game_script gscript = gcamera.GetComponent<game_script>();
        GameObject vehicle = gcamera.GetComponent<game_script>().vehicles[gcamera.GetComponent<game_script>().vehicleindex];
       

        if (gscript.pausestate)
        {
            vehiclesound.mute = true;
        }
        else if (PlayerPrefs.GetInt("soundstatus") == 0)
        {        
    
            if (gameObject == vehicle)
            {
                vehiclesound.mute = false;

            }
            else
            {
                    vehiclesound.mute = true;
            }
        }
        else
        {
            vehiclesound.mute = true;
        }
    }

    void increasesound()
    {
        if (increase == true && vehiclesound.pitch < highPitch)
        {
            pitch = pitch + rate;           
            vehiclesound.pitch = Mathf.Clamp(pitch, lowPtich, highPitch);
        }
    }

    void decreasesound()
    {
        if (increase == false && vehiclesound.pitch > lowPtich)
        {
            pitch = pitch - 0.08f;
            vehiclesound.pitch = Mathf.Clamp(pitch, lowPtich, highPitch);
        }
    }
}
