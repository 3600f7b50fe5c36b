using UnityEngine;

/// <summary>
/// Renames this object every frame by fire state, so code that finds it by name sees "transformer"
/// until the fire is out, then "log".
/// </summary>
public class city_levle_10 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

        GameObject cam = GameObject.Find("Main Camera").gameObject;
        if (cam.GetComponent<game_script>().firedoused == true)
        {
            transform.gameObject.name = "log";
        }
        else
        {
            transform.gameObject.name = "transformer";
        }
        
    }
}
