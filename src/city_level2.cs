using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Enables the control switch once no active object named "checkpoint" is left in the scene.
/// </summary>
public class city_level2 : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        GameObject check = GameObject.Find("checkpoint");
        // GameObject.Find ignores inactive objects, so a deactivated checkpoint counts as gone
        // too. Nothing here turns the switch back off.
        if (check == null )
        {
            GameObject.Find("Canvas").transform.Find("Control button").Find("Switch").transform.GetComponent<UnityEngine.UI.Button>().interactable = true;
            GameObject.Find("Canvas").transform.Find("Control button").Find("Switch").transform.GetComponent<Image>().enabled = true;
        }

    }
}
