/*
 * Runs the main menu: shows a banner on start and an exit ad on Escape and on quit. Its Play, Rate
 * and Apps buttons each play the click sound and act half a second later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MainMenuScript : MonoBehaviour {
	
	public GameObject Click_Sound;

	public void incentivizeUsers ()
	{



	}
	void OnApplicationQuit()
	{
		ConsoliPELDERIXUtills.showExitAd ();
	}



	void onApplicationPause(bool isPaused)
	{
	}

	void onApplicationResume(bool isPaused)
	{
	}


	void Start () {
		ConsoliPELDERIXUtills.showBanner ();
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape))
		{
			// Escape does not quit here; it only logs the screen and shows the exit ad.
			ConsoliAds.Instance.LogScreen ("Exit Button Clicked");
			ConsoliPELDERIXUtills.showExitAd ();
		}	
	}
	
	public void Play()
	{
		Click_Sound.audio.Play ();
		StartCoroutine (DelayPlay ());
	}
	
	public void Rate () {
		Click_Sound.audio.Play ();
		StartCoroutine (DelayRate ());
	}

	public void Apps () {
		Click_Sound.audio.Play ();
		StartCoroutine (DelayApps ());
	}
	
	IEnumerator DelayPlay()
	{
		// The half-second wait lets the click sound start before the scene change. It runs on
		// scaled time, so it stalls while Time.timeScale is 0.
		yield return new WaitForSeconds (0.5f);
		Application.LoadLevel ("LevelSelectionScene");
	}
	IEnumerator DelayRate()
	{
		yield return new WaitForSeconds(0.5f);
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.logtruck");
	}


	IEnumerator DelayApps()
	{
		yield return new WaitForSeconds(0.5f);
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
}
