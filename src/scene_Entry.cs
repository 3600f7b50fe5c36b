using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class scene_Entry : MonoBehaviour
{
    public GameObject logo;
    // Start is called before the first frame update
    Image black_cover;
    float fadeValue;
    float currentTime;
    float timeItTakesToFade = 1.5f;
    void Start()
    {
        black_cover = logo.GetComponent<Image>();
    }

    // Update is called once per frame
    void Update()
    {
        currentTime += Time.deltaTime;
          // After 1.5 seconds the alpha stays at its last value, slightly above zero, and is not
          // forced to 0.
          if (currentTime <= timeItTakesToFade) { 
                  // Alpha goes from 1 to 0 over the fade time, e.g. 0.75 s gives 1 - 0.5 = 0.5.
                  fadeValue = 1f - (currentTime / timeItTakesToFade);
                  // Only alpha changes; the colour is reset to white each frame.
                  black_cover.color = new Color(1, 1, 1, fadeValue);
          }   
        
    }
}
