/*
 * Cycles a traffic signal through its "red", "yellow" and "green" child objects. Exactly one light
 * is active in each phase.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class signal : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
         // The 18 s period equals the 8 + 2 + 8 s phases, so each cycle starts just as the
         // previous one ends.
         InvokeRepeating("startsignal", 0f, 18f);
      
    }
   
    // Update is called once per frame
    void Update()
    {
        
    }
      IEnumerator signal_anim()
    {
        transform.Find("red").gameObject.SetActive(true);
        transform.Find("yellow").gameObject.SetActive(false);
        transform.Find("green").gameObject.SetActive(false);
        // Red holds 8 s, yellow 2 s, then green 8 s.
        yield return new WaitForSeconds(8);
        transform.Find("red").gameObject.SetActive(false);
        transform.Find("yellow").gameObject.SetActive(true);
        transform.Find("green").gameObject.SetActive(false);
        yield return new WaitForSeconds(2);
        transform.Find("red").gameObject.SetActive(false);
        transform.Find("yellow").gameObject.SetActive(false);
        transform.Find("green").gameObject.SetActive(true);
        yield return new WaitForSeconds(8);
        StopCoroutine(signal_anim());

    }
    public void startsignal()
    {
        StartCoroutine(signal_anim()); 
      }

}
