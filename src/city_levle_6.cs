using UnityEngine;

/// <summary>
/// Same renaming as level 10, and also holds the body kinematic until the fire is doused, so it
/// falls only afterwards.
/// </summary>
public class city_levle_6 : MonoBehaviour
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
            transform.gameObject.GetComponent<Rigidbody2D>().isKinematic = false;

        }
        else
        {
            transform.gameObject.name = "transformer";
            transform.gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
        }
        
    }
}
