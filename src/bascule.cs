/*
 * Each frame, this rigidbody responds to physics only while the selected vehicle in the Main
 * Camera's game_script is named Bascule Bridge. For any other vehicle it is set kinematic and
 * stays fixed.
 */
using UnityEngine;

public class bascule : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        GameObject gcamera = GameObject.Find("Main Camera").gameObject;
        game_script gamescript = gcamera.GetComponent<game_script>();

        if (gamescript.vehicles[gamescript.vehicleindex].name == "Bascule Bridge")
        {
            transform.gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
        }
        else
        {
            transform.gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
        }

	}
}
