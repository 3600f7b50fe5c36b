/*
 * Lays out fifteen level buttons, the children named "1" to "15", in three rows of five,
 * recomputed every frame from the current screen size.
 */
using UnityEngine;

public class Level_Selector : MonoBehaviour
{
    float screenwidth = Screen.width / 20;
    float screenheight = Screen.height / 20;
    int localcount1 = 1;
    int localcount2 = 1;
    int localcount3 = 1;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {


        // Indices 0 to 4 go to the top row at 3/4 height, 5 to 9 to the middle row at 1/2, and 10
        // to 14 to the bottom row at 1/4; each row's own counter gives the column.
        for (int i = 0; i <= 14; i++)
        {

            if (i < 5)
            {
                GameObject point = transform.Find((i + 1).ToString()).gameObject;
                Vector3 pos = point.transform.position;
                // This uses integer arithmetic: on a 1200-pixel-wide screen the five columns land
                // at x = 200, 400, 600, 800 and 1000.
                pos.x = localcount1 * Screen.width / 6;
                pos.y = 3 * Screen.height / 4;
                point.transform.position = pos;
                localcount1++;
            }
            else if (i > 4 && i < 10)
            {
                GameObject point = transform.Find((i + 1).ToString()).gameObject;
                Vector3 pos = point.transform.position;
                pos.x = localcount2 * Screen.width / 6;
                pos.y = Screen.height / 2;
                point.transform.position = pos;
                localcount2++;
            }
            else if (i > 9 && i < 15)
            {
                GameObject point = transform.Find((i + 1).ToString()).gameObject;
                Vector3 pos = point.transform.position;
                pos.x = localcount3 * Screen.width / 6;
                pos.y = Screen.height / 4;
                point.transform.position = pos;
                localcount3++;
            }


        }
        // The counters are reset so the next frame starts again at column one.
        localcount1 = 1;
        localcount2 = 1;
        localcount3 = 1;
    }
}
