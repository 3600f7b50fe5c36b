/*
 * Each frame, shows the checkpoint only while the Main Camera's game_script reports objectsplaced,
 * and hides it otherwise.
 */
using UnityEngine;

public class desert_Level_15_script : MonoBehaviour {

    public GameObject checkpoint;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        if (checkpoint.gameObject != null)
        {
            GameObject gcamera = GameObject.Find("Main Camera");
            if (gcamera.GetComponent<game_script>().objectsplaced)
            {
                checkpoint.SetActive(true);
            }
            else
            {
                checkpoint.SetActive(false);
            }
        }
	}
}
