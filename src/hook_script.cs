/*
 * Lets the hook join a touched object with a hinge and let it go again. While the hook touches an
 * object whose collider has one of the listed names, OnCollisionStay2D sets colliding and records
 * the contact point and the object. jointaction toggles: if a joint exists it is removed, and
 * otherwise, if colliding is set, a HingeJoint2D is added at the recorded contact point. Creating
 * or removing a joint also raises or lowers jointcount on the game_script of Main Camera, unless
 * the joined collider is named platform. A join can only happen after a physics step in which a
 * listed object was touched.
 */
using UnityEngine;

public class hook_script : MonoBehaviour
{
    /// <summary>
    /// True from the moment createhingejoint adds a hinge until destroyhingejoint removes it.
    /// </summary>
    public bool connection;
    /// <summary>
    /// Leaving any listed object clears this, even while another listed object is still touched.
    /// The next OnCollisionStay2D call for that other object sets it again.
    /// </summary>
    public bool colliding;
    /// <summary>
    /// World-space point of the first contact in the latest collision with a listed object.
    /// </summary>
    Vector3 contactPoint;
    /// <summary>
    /// The last listed object touched. It is kept after contact ends, and createhingejoint connects
    /// to its Rigidbody2D.
    /// </summary>
    GameObject targetobject;
    /// <summary>
    /// Collider of the object joined or about to be joined. It changes only while not connected, so
    /// the platform check on release matches the check made on creation.
    /// </summary>
    Collider2D collider;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Runs on each physics step while touching. Every listed name gets the same three assignments,
    /// and an unlisted name leaves all three values unchanged. These values keep updating while
    /// connected, but the stored collider does not.
    /// </summary>
    void OnCollisionStay2D(Collision2D collision)
    {
        Collider2D collider = collision.collider;
        if(collider.name == "Barrel")
        {
            colliding = true;
            contactPoint = collision.contacts[0].point;
            targetobject = collision.gameObject;
        }
        else if(collider.name == "Oil_Barrell")
        {
            colliding = true;
            contactPoint = collision.contacts[0].point;
            targetobject = collision.gameObject;
        }
        else if(collider.name == "car_body")
        {
            colliding = true;
            contactPoint = collision.contacts[0].point;
            targetobject = collision.gameObject;
        }
        else if(collider.name == "platform")
        {
            colliding = true;
            contactPoint = collision.contacts[0].point;
            targetobject = collision.gameObject;
        }
        else if(collider.name == "Radioactive_Barrell")
        {
            colliding = true;
            contactPoint = collision.contacts[0].point;
            targetobject = collision.gameObject;
        }
        else if(collider.name == "Crate")
        {
            colliding = true;
            contactPoint = collision.contacts[0].point;
            targetobject = collision.gameObject;
        }
        else if(collider.name == "Explosive_Crate")
        {
            colliding = true;
            contactPoint = collision.contacts[0].point;
            targetobject = collision.gameObject;
        }
        else if(collider.name == "Medical_Crate")
        {
            colliding = true;
            contactPoint = collision.contacts[0].point;
            targetobject = collision.gameObject;
        }
        else if(collider.name == "Container")
        {
            colliding = true;
            contactPoint = collision.contacts[0].point;
            targetobject = collision.gameObject;
        }
        else if(collider.name == "Radioactive_Container")
        {
            colliding = true;
            contactPoint = collision.contacts[0].point;
            targetobject = collision.gameObject;
        }
        else if(collider.name == "Mobile Tower")
        {
            colliding = true;
            contactPoint = collision.contacts[0].point;
            targetobject = collision.gameObject;
        }
        else if(collider.name == "mine")
        {
            colliding = true;
            contactPoint = collision.contacts[0].point;
            targetobject = collision.gameObject;
        }
        else if(collider.name == "Tug Boat Holder")
        {
            colliding = true;
            contactPoint = collision.contacts[0].point;
            targetobject = collision.gameObject;
        }
        else if(collider.name == "log")
        {
            colliding = true;
            contactPoint = collision.contacts[0].point;
            targetobject = collision.gameObject;
        }
        else if(collider.name == "heli_rock")
        {
            colliding = true;
            contactPoint = collision.contacts[0].point;
            targetobject = collision.gameObject;
        }
        else if(collider.name == "Flyover")
        {
            colliding = true;
            contactPoint = collision.contacts[0].point;
            targetobject = collision.gameObject;
        }
        else if(collider.name == "Pipe")
        {
            colliding = true;
            contactPoint = collision.contacts[0].point;
            targetobject = collision.gameObject;
        }
        // Only a listed object is kept, and not while joined, so grab and release both use the
        // collider that was joined.
        if(!connection && targetobject == collision.gameObject)
        {
            this.collider = collider;
        }
    }

    /// <summary>
    /// Clears only colliding, and keeps contactPoint and targetobject. The names are the same 17
    /// listed in OnCollisionStay2D, in a different order.
    /// </summary>
    void OnCollisionExit2D(Collision2D collision)
    {
        Collider2D collider = collision.collider;
        if(collider.name == "Barrel")
        {
            colliding = false;
        }
        else if(collider.name == "Crate")
        {
            colliding = false;
        }
        else if(collider.name == "Oil_Barrell")
        {
            colliding = false;
        }
        else if(collider.name == "Radioactive_Barrell")
        {
            colliding = false;
        }
        else if(collider.name == "Explosive_Crate")
        {
            colliding = false;
        }
        else if(collider.name == "Medical_Crate")
        {
            colliding = false;
        }
        else if(collider.name == "Container")
        {
            colliding = false;
        }
        else if(collider.name == "Radioactive_Container")
        {
            colliding = false;
        }
        else if(collider.name == "Mobile Tower")
        {
            colliding = false;
        }
        else if(collider.name == "Tug Boat Holder")
        {
            colliding = false;
        }
        else if(collider.name == "mine")
        {
            colliding = false;
        }
        else if(collider.name == "log")
        {
            colliding = false;
        }
        else if(collider.name == "heli_rock")
        {
            colliding = false;
        }
        else if(collider.name == "Flyover")
        {
            colliding = false;
        }
        else if(collider.name == "platform")
        {
            colliding = false;
        }
        else if(collider.name == "car_body")
        {
            colliding = false;
        }
        else if(collider.name == "Pipe")
        {
            colliding = false;
        }
    }

    /// <summary>
    /// Expects targetobject, collider and contactPoint to have been set by OnCollisionStay2D.
    /// </summary>
    void createhingejoint()
    {
        HingeJoint2D joint = gameObject.AddComponent<HingeJoint2D>();
        joint.connectedBody = targetobject.GetComponent<Rigidbody2D>();
        Vector3 pivot = joint.connectedAnchor;
        // Both anchors are the same world contact point, given in each body's local space, so the
        // hook and the target pivot about that point.
        pivot = collider.transform.InverseTransformPoint(contactPoint);
        joint.connectedAnchor = pivot;
        Vector3 anchor = joint.anchor;
        pivot = transform.InverseTransformPoint(contactPoint);
        joint.anchor = pivot;
        // The joined bodies go on colliding with each other instead of overlapping.
        joint.enableCollision = true;
        connection = true;
        GameObject objectcounter = GameObject.Find("Main Camera");
        game_script scriptcounter= objectcounter.GetComponent<game_script>();
        // Joins to a platform are not counted. destroyhingejoint makes the same check, so
        // jointcount stays balanced.
        if(collider.name != "platform")
        {
            scriptcounter.jointcount+=1;
        }
    }

    /// <summary>
    /// Removes the hinge and undoes the count of the collider it was joined to.
    /// </summary>
    public void destroyhingejoint()
    {
        // Takes the first HingeJoint2D on the hook. Destroy takes effect at the end of the frame,
        // while connection is cleared at once.
        HingeJoint2D joint = gameObject.GetComponent<HingeJoint2D>();
        Destroy(joint);
        connection = false;
        GameObject objectcounter = GameObject.Find("Main Camera");
        game_script scriptcounter = objectcounter.GetComponent<game_script>();
        if(collider.name != "platform")
        {
            scriptcounter.jointcount-=1;
        }
    }

    /// <summary>
    /// Called as a toggle, so each call either releases the current joint or tries to create one.
    /// </summary>
    public void jointaction()
    {
        if(connection)
        {
            destroyhingejoint();
        }
        else if(!connection & colliding)
        {
            // Reached only when not joined and touching a listed object. Otherwise the call does
            // nothing.
            createhingejoint();
        }
    }
}
