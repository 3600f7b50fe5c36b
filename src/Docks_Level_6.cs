/*
 * Each frame, this object's body rigidbody responds to physics only while this object is the
 * vehicle selected in the Main Camera's game_script. Otherwise it is set kinematic, so it stays
 * still.
 */
using UnityEngine;

public class Docks_Level_6 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        GameObject gamecamera = GameObject.Find("Main Camera");
        
       if (transform.gameObject == gamecamera.GetComponent<game_script>().vehicles[gamecamera.GetComponent<game_script>().vehicleindex].gameObject)
        {
            transform.Find("body").GetComponent<Rigidbody2D>().isKinematic = false;
        }
        else
        {
            transform.Find("body").GetComponent<Rigidbody2D>().isKinematic = true;
        }

	}
}
