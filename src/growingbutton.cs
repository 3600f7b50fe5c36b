/*
 * Pulses the object's x and y scale between min and max, changing it by factor on each OnGUI call
 * and leaving z unchanged.
 */
using UnityEngine;

public class growingbutton : MonoBehaviour
{
    bool grow;
    public float min = 0.9f;
    public float max = 1f;
    bool shrink = true;
    public float factor = 0.01f;
    // Start is called before the first frame update
    void Start()
    {


    }

     /// <summary>
     /// OnGUI may run several times per frame, so the pulse speed follows GUI events rather than
     /// frames.
     /// </summary>
     void OnGUI()
    {
        
        if (shrink)
        {
            if (transform.localScale.x >= min)
            {
                transform.localScale = new Vector3(transform.localScale.x - factor, transform.localScale.y - factor, transform.localScale.z);

            }
            else
            {
                // The direction flips only after the scale passes a bound, so with the defaults
                // the scale swings from about 0.89 to 1.01.
                shrink = false;
                grow = true;
            }
        }

        if (grow)
        {
            if (transform.localScale.x <= max)
            {
                transform.localScale = new Vector3(transform.localScale.x + factor, transform.localScale.y + factor, transform.localScale.z);
            }
            else
            {
                shrink = true;
                grow = false;
            }

        }
    }
}
