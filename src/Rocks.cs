/*
 * Spawns a cluster of physics-driven rock sprites at one point when the scene starts. The
 * inspector sets the position, the sprite and the count. Each rock gets a random scale from a
 * fixed table, a Rigidbody2D and a PolygonCollider2D, so the rocks push apart and fall under
 * physics.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Rocks : MonoBehaviour
{
    public float xpos;
    public float ypos;
    public int count;
    public Sprite rocksprite;
    float[] scale;
    // Start is called before the first frame update
    void Start()
    {
       
        // Candidate uniform scales. Listing 0.74f twice makes that size twice as likely.
        scale = new float[]{0.4f, 0.54f, 0.44f, 0.74f,0.64f,0.74f,0.43f,0.6f,0.8f,0.9f,1.0f};
        GameObject rockObject = new GameObject();
        rockObject.name = "Rock";
        rockObject.transform.position = new Vector3(xpos, ypos, 0);
        // The bound is inclusive, so count + 1 rocks are made. For example, count = 3 gives four
        // rocks.
        for (int i = 0; i <= count; i++){
           
            // The integer Random.Range excludes its upper bound, so the index runs 0..10 and stays
            // inside the table.
            int randomScale = Random.Range(0, scale.Length);
            float value_scale= scale[randomScale];
            GameObject child = new GameObject();
            child.name = "rock";
            child.transform.position = new Vector3(xpos, ypos, 0);
           
            // Z stays 1 because only the 2D size matters to the sprite and collider.
            child.transform.localScale= new Vector3(value_scale, value_scale, 1);
            child.AddComponent<SpriteRenderer>();
            child.GetComponent<SpriteRenderer>().sprite = rocksprite;
            child.AddComponent<Rigidbody2D>();
             child.GetComponent<Rigidbody2D>().mass = 1.3f;
            child.AddComponent<PolygonCollider2D>();
        
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
