/*
 * When a collision's relative speed on either axis exceeds impactvelocity, hides the sprite, makes
 * the body kinematic, turns its PolygonCollider2D into a trigger and activates the child named
 * explosion.
 */
using UnityEngine;

public class impact : MonoBehaviour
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
        // Each axis is tested on its own, so (1.5, 1.5) does not trigger at the default of 2,
        // while (0.5, -2.5) does.
        if (Mathf.Abs(collision.relativeVelocity.y) > impactvelocity || Mathf.Abs(collision.relativeVelocity.x) > impactvelocity)
        {
            this.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            this.gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
            this.gameObject.GetComponent<PolygonCollider2D>().isTrigger = true;
            transform.Find("explosion").transform.gameObject.SetActive(true);
        }
    }
}
