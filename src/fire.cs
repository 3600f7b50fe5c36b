/*
 * Keeps a particle-system fire alive and growing back toward its starting strength. Start records
 * the parent system's initial emission rate and raises its sorting order. Each frame, Update
 * allows growth while the rate lies between 100 and that initial value. increaseflame runs once
 * per second and makes the fire bigger when growth is allowed. Once the rate drops below 100, the
 * fire object is destroyed and the camera's firecount goes down.
 */
using UnityEngine;

public class fire : MonoBehaviour
{
    private float startLifetime;
    private float startSize;
    private float emissionRate;
    private bool increaseflametruth;
    
    // Start is called before the first frame update
    void Start()
    {
         ParticleSystem parentSystem = transform.gameObject.GetComponentInParent<ParticleSystem>();
         startLifetime = parentSystem.startLifetime;
         startSize = parentSystem.startSize;
         emissionRate = parentSystem.emissionRate;
         Renderer rend;
         rend = parentSystem.GetComponent<Renderer>();
        rend.sortingOrder = 5;
        InvokeRepeating("increaseflame", 0.0f, 1f);
    }

    // Update is called once per frame
    void Update()
    {
        ParticleSystem parentSystem = transform.gameObject.GetComponentInParent<ParticleSystem>();
         // Growth happens only after the rate falls below its start. For example, a start of 150
         // cut to 120 grows by 5 per second until it reaches 150 again.
         if(parentSystem.emissionRate >=100 &&   parentSystem.emissionRate< emissionRate )
         { 
            increaseflametruth=true;
         }
        else
        {
            increaseflametruth=false;
        }
        if(parentSystem.emissionRate<100)
        {
            // This destroys the parent, which holds the ParticleSystem, not just this child.
            Destroy(transform.parent.gameObject);
            GameObject targetObject = GameObject.Find("Main Camera");
            game_script script = targetObject.GetComponent<game_script>();
            script.firecount--;
        }
     
    }

    public  void increaseflame()
    {
        if( increaseflametruth==true)
        {
         ParticleSystem parentSystem = transform.gameObject.GetComponentInParent<ParticleSystem>();
         parentSystem.startLifetime+=0.15f;
         parentSystem.startSize+=0.05f;
         parentSystem.emissionRate+=5;
        
         }
    }

}
