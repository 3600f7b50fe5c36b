/*
 * While an object named head is inside this trigger, calls joint1action(1.0f) on the game_script
 * of Main Camera. It calls it on entry and again on each physics step the object stays, and on
 * exit it calls joint1action(0.0f).
 */
using UnityEngine;

public class joystick_axis : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D collision) {
        if(collision.gameObject.name == "head")
        {
            GameObject.Find("Main Camera").GetComponent<game_script>().joint1action(1.0f);
        }
    }

    /// <summary>
    /// Repeats the call on every step, so the joint keeps moving even if other code sets the action
    /// back to 0.
    /// </summary>
    private void OnTriggerStay2D(Collider2D collision) {
        if(collision.gameObject.name == "head")
        {
            GameObject.Find("Main Camera").GetComponent<game_script>().joint1action(1.0f);
        }
    }

    private void OnTriggerExit2D(Collider2D collision) {
        if(collision.gameObject.name == "head")
        {
            GameObject.Find("Main Camera").GetComponent<game_script>().joint1action(0.0f);
        }
    }
}
