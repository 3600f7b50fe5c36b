using UnityEngine;
using UnityEngine.SceneManagement;


public class Level_back : MonoBehaviour
{
    public string level;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape loads only while no loading screen is shown. Load_Level must be on the same
            // object.
            if (!(transform.GetComponent<Load_Level>().loadingdisplayed))
            { Application.LoadLevel(level); }
        }
    }

    public void back()
    {
        Application.LoadLevel("Main_Menu");
    }


}
