/*
 * Moves the cloud at a constant xvelocity on each physics step. On entering the trigger named
 * cloudbuster, it jumps ahead using the Cloud object's count, sprite width and initialypos.
 */
using UnityEngine;

public class individualcloud : MonoBehaviour
{
    public float xvelocity = -1.0f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void FixedUpdate()
    {
        Rigidbody2D rigidbody = gameObject.GetComponent<Rigidbody2D>();
        rigidbody.velocity = new Vector3(xvelocity, 0, 0);
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.gameObject.name == "cloudbuster")
        {
            GameObject cloudobject = GameObject.Find("Cloud");
            cloud cloudscript = cloudobject.GetComponent<cloud>();

            // With count 2 and extents.x 3, the jump is 2 × 3 × 3 - 0.2 × 5 = 17. The new y is
            // initialypos and z is 1.
            transform.position = new Vector3(transform.position.x + 2*(cloudscript.count+1)*(cloudscript.cloudobject.GetComponent<SpriteRenderer>().bounds.extents.x) - 0.2f * (2 * cloudscript.count + 1), cloudscript.initialypos, 1);
        }
    }
}
