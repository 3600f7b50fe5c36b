/*
 * When a collision's relative speed on either axis exceeds impactvelocity, hides the sprite, makes
 * the body kinematic, turns its BoxCollider2D into a trigger and activates the child named
 * explosion.
 */
using UnityEngine;

public class impact_tower : MonoBehaviour
{
    public float impactvelocity = 2.0f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        // The test is strictly greater than, so a relative x speed of exactly 2 does not trigger
        // at the default value.
        if (Mathf.Abs(collision.relativeVelocity.y) > impactvelocity || Mathf.Abs(collision.relativeVelocity.x) > impactvelocity)
        {
            this.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            this.gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
            this.gameObject.GetComponent<BoxCollider2D>().isTrigger = true;
            transform.Find("explosion").transform.gameObject.SetActive(true);
        }
    }
}
