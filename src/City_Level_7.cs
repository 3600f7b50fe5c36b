/*
 * On any 2D collision with an object not named "stem", hides this object's sprite, stops physics
 * from moving it, makes its collider a trigger and shows its "explosion" child.
 */
using UnityEngine;

public class City_Level_7 : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.name != "stem" )
        {
            this.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            this.gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
            // A trigger collider raises no OnCollisionEnter2D calls, so this handler stops running
            // after the first hit.
            this.gameObject.GetComponent<PolygonCollider2D>().isTrigger = true;
            transform.Find("explosion").transform.gameObject.SetActive(true);
        }
    }
}
