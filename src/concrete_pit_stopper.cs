using UnityEngine;

public class concrete_pit_stopper : MonoBehaviour {

    public bool stop;
    public GameObject detector;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

    }

    /// <summary>
    /// Only the assigned detector latches stop; it is never cleared here, so filling ends for good.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject == detector)
        {
            stop = true;
        }
    }

}
