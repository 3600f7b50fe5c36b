/*
 * Raises the concrete object by incrementy each time a particle hits this object. This stops once
 * the concrete_pit_stopper has set stop, which happens when its detector enters its trigger.
 */
using UnityEngine;

public class concrete_pit : MonoBehaviour {

    public GameObject concrete;
    public GameObject concrete_stopper;
    public float incrementy = 0.001f;
    int hitcount;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        
    }

    void OnParticleCollision(GameObject other)
    {
        if (concrete_stopper.GetComponent<concrete_pit_stopper>().stop == false)
        {
            hitcount++;
            Vector3 pos = concrete.transform.position;
            pos.y += incrementy;
            concrete.transform.position = pos;
        }
    }
}
