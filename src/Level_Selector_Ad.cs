/*
 * Runs the level selector's extras: a bottom AdMob banner built and torn down by a private pair of
 * methods, showing and hiding the rate_window under Canvas, and a rate button that plays the
 * shared click sound, waits for that clip to finish, then opens the store page.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class Level_Selector_Ad : MonoBehaviour {

    private BannerView bottombannerView;
	private AudioSource click;

	// Use this for initialization
	void Start () {
		click = GameObject.Find ("click").transform.GetComponent<AudioSource> ();
	}
	
	// Update is called once per frame
	void Update () {

	}

	void Awake()
	{
		// Caps rendering at 60 frames per second, set in Awake so it is in place before this
		// object's Start runs.
		Application.targetFrameRate = 60;
	}

	void OnDestroy()
	{
	}

	
	private void bottomad() 
	{
		string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";

		bottombannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);
		AdRequest request = new AdRequest.Builder().Build();
		bottombannerView.LoadAd(request);
	}

	private void closebottomad()
	{
		// Requires bottomad to have run first, because bottombannerView is only assigned there.
		bottombannerView.Destroy ();
	}

	public void rateus()
	{
		Application.OpenURL ("market://details?id=com.example.crisiscity");
	}

	public void displayrateuswindow()
	{
		GameObject.Find("Canvas").transform.Find("rate_window").gameObject.SetActive(true);
	}

	public void destroyrateuswindow()
	{
		GameObject.Find("Canvas").transform.Find("rate_window").gameObject.SetActive(false);
	}

	public void rateusevent()
	{
		StartCoroutine (loadlevelsound ());
	}

	IEnumerator loadlevelsound()
	{
		clicksound ();
		// Waiting the clip's length lets the click finish before the store opens; a 0.2-second
		// clip delays rateus by 0.2 seconds.
		yield return new WaitForSeconds (click.clip.length);
		rateus ();
	}

	public void clicksound()
	{
		// Looks the source up again rather than using the one cached in Start, so this works even
		// when called before Start.
		click = GameObject.Find ("click").transform.GetComponent<AudioSource> ();
		click.Play ();
	}

}
