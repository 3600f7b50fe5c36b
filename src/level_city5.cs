using UnityEngine;

public class level_city5 : MonoBehaviour
{
    public GameObject check;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

        GameObject MainCamera = GameObject.Find("Main Camera").gameObject;

        // Main Camera is looked up every frame. Once objects are filled, check is shown if it is
        // assigned.
        if (MainCamera.GetComponent<game_script>().objectsfilled && check !=null )
        {
            check.SetActive(true);
        }

    }
}
