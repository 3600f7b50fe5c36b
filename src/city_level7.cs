/*
 * Each frame, once the Main Camera's game_script reports objectsfilled with a jointcount of zero,
 * makes the Control button's Switch clickable and visible.
 */
using UnityEngine;
using UnityEngine.UI;

public class city_level7 : MonoBehaviour
{
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Nothing here turns the Switch back off once enabled.
        if (GameObject.Find("Main Camera").GetComponent<game_script>().objectsfilled == true && GameObject.Find("Main Camera").GetComponent<game_script>().jointcount == 0)
        {
            GameObject.Find("Canvas").transform.Find("Control button").Find("Switch").transform.GetComponent<UnityEngine.UI.Button>().interactable = true;
            GameObject.Find("Canvas").transform.Find("Control button").Find("Switch").transform.GetComponent<Image>().enabled = true;
        }
    }
}
