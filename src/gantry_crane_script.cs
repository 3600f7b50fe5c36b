/*
 * Shifts the object along x by movement on each physics step: toward smaller x when move is 1,
 * toward larger x when move is -1, and not at all for 0 or any other value.
 */
using UnityEngine;

public class gantry_crane_script : MonoBehaviour
{
    // Structure = 1, rail_left; = -1, rail_right; = 0, fix
    public int move;
    public float movement;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    void FixedUpdate()
    {
        if(move == 1)
        {
            Vector3 temp = transform.position;
            temp.x -= movement; 
            transform.position = temp;
        }
        else if(move == -1)
        {
            Vector3 temp = transform.position;
            temp.x += movement;
            transform.position = temp;
        }
        else if(move == 0)
        {
            Vector3 temp = transform.position;
            // Adding zero leaves x unchanged, so the position is written back as it was.
            temp.x += 0;
            transform.position = temp;
        }
    }
}
