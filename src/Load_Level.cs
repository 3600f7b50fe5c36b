/*
 * Loads a scene behind a loading screen. LoadLevel plays the click sound, waits for it to finish,
 * pauses all audio, shows a loading prefab on the Canvas and starts an async load with activation
 * held back. The green bar tracks progress until loading reaches 0.9; then a 2.1-second delay lets
 * the scene activate.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Load_Level : MonoBehaviour
{
    int count;
    AudioSource click;
    GameObject loading;
    AsyncOperation load;
    Sprite loadingscene;
    public bool loadingdisplayed;
    // Start is called before the first frame update
    void Start()
    {
        click = GameObject.Find("click").transform.GetComponent<AudioSource>();
        loadingscene = Resources.Load<Sprite>("Sprites/missionbox");
    }

    // Update is called once per frame
    void Update()
    {
        // Re-finds the click source every frame and mutes it unless soundstatus is 0.
        if (PlayerPrefs.GetInt("soundstatus") == 0)
        {
            click = GameObject.Find("click").transform.GetComponent<AudioSource>();
            click.mute = false;

        }
        else
        {
            click = GameObject.Find("click").transform.GetComponent<AudioSource>();
            click.mute = true;

        }
    }
    public void LoadLevel(string level)
    {
        StartCoroutine(loadlevelsound(level));
    }

    IEnumerator loadlevelsound(string level)
    {
        clicksound();
        yield return new WaitForSeconds(click.clip.length);
        AudioListener.pause = true;
        StartCoroutine(LevelCoroutine(level));

    }
    IEnumerator LevelCoroutine(string level)
    {

        AudioListener.pause = true;
        createloadingscene();
        load = SceneManager.LoadSceneAsync(level);
        // With activation off, Unity stops progress at 0.9 until allowSceneActivation is set, so
        // isDone alone would never end the loop.
        load.allowSceneActivation = false;
        while (!load.isDone)
        {
            // A progress of 0.9 scales the bar to 0.225 in x.
            loading.transform.Find("obj").Find("white").Find("green").transform.localScale = new Vector3((load.progress) / 4, 1, 1);
            if (load.progress >= 0.9f)
            {
                // waitsec runs on its own. The break leaves the loop, and this coroutine then
                // waits on the operation until activation completes.
                StartCoroutine(waitsec());
                loading.transform.Find("obj").Find("white").Find("green").transform.GetComponent<progressbar>().start = true;
                break;
            }
            yield return null;
        }
        yield return load;
    }
    IEnumerator waitsec()
    {
        yield return new WaitForSeconds(2.1f);
        load.allowSceneActivation = true;
    }
    public void createloadingscene()
    {
        // Level_back reads this flag and ignores Escape once the loading screen is up.
        loadingdisplayed = true;
        GameObject canvas = GameObject.Find("Canvas");
        loading = (GameObject)Instantiate(Resources.Load("loading"));
        loading.transform.SetParent(canvas.transform, false);
        loading.transform.Find("obj").transform.localScale = new Vector3(1, 1, 1);
    }
    public void clicksound()
    {
        click = GameObject.Find("click").transform.GetComponent<AudioSource>();
        click.Play();

    }


}
