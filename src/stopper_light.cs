/*
 * Blinks the "orange_light" child once per second while blink is true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class stopper_light : MonoBehaviour
{
    // Start is called before the first frame update
    bool blink=true;
    void Start()
    {
        // Each 1 s call starts a cycle of 0.5 s on and 0.5 s off, which fills the interval
        // exactly.
        InvokeRepeating("startblink", 0f,1f);
      
    }
   
    // Update is called once per frame
    void Update()
    {
        
    }
      IEnumerator blink_anim()
    {
        if (blink)
        {
            transform.Find("orange_light").gameObject.SetActive(true);
            yield return new WaitForSeconds(0.5f);
            transform.Find("orange_light").gameObject.SetActive(false);
           
            yield return new WaitForSeconds(0.5f);
        }

    }
    public void startblink()
    {
       if(blink)
       {
           StartCoroutine(blink_anim()); 
       }

      }

}
