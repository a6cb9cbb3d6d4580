/*
 * Pauses gameplay from the pause button or Escape by logging, showing an ad, stopping game time
 * and showing the pause UI. Its three handlers resume play, restart the scene or go to the main
 * menu.
 */
using UnityEngine;
public class PauseButtonScript : MonoBehaviour {
	
	public GameObject PauseButtonUI;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Escape pauses again even while already paused, repeating the log and the ad.
		if (Input.GetKeyDown (KeyCode.Escape))
		{
			PauseButtonClick ();		
		}
		
	}
	
	void OnApplicationQuit()
	{
	}

	void onApplicationPause(bool isPaused)
	{
	}

	void onApplicationResume(bool isPaused)
	{
	}
	
	public void PauseButtonClick()
	{
		ConsoliAds.Instance.LogScreen ("Pause Button Clicked");
		ConsoliPELDERIXUtills.showAd(3);

		Time.timeScale = 0;
		PauseButtonUI.SetActive (true);
		
	}
	
	public void Pause_Restart()
	{
		// Time is restored first because timeScale carries over into the loaded scene.
		Time.timeScale = 1;
		Application.LoadLevel (Application.loadedLevel);
	}
	
	public void Pause_MainMenu()
	{
		ConsoliAds.Instance.LogScreen ("Main Menu Button Clicked From Paue Dialogue");
		ConsoliPELDERIXUtills.showAd(1);
		Time.timeScale = 1;
		Application.LoadLevel ("MainMenuScene");
	}
	
	public void Pause_OK()
	{
		ConsoliPELDERIXUtills.showBanner();
		Time.timeScale = 1;
		PauseButtonUI.SetActive (false);
		
	}
}
