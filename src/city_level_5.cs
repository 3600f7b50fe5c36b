/*
 * At scene start, switches on the Main Camera game_script's usenocheckpointarrangedetector flag.
 */
using UnityEngine;

public class city_level_5 : MonoBehaviour
{
    
    void Start()
    {
        GameObject cam = GameObject.Find("Main Camera").gameObject;
        cam.GetComponent<game_script>().usenocheckpointarrangedetector = true;
    }

    void Update()
    {
        
    }
}
