using UnityEngine;

public class Docks_Level_8 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Visibility follows the parent's SpriteRenderer, so the parent must carry one.
        if (transform.parent.GetComponent<SpriteRenderer>().enabled)
        { transform.gameObject.SetActive(true); }
        else
        { transform.gameObject.SetActive(false);  }
    }
}
