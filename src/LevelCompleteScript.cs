/*
 * Ends a level in success and moves the player on. LevelComplete freezes time, shows the success
 * UI, records the next unlocked level in PlayerPrefs and plays the win sound. The three button
 * handlers restore time and then load a scene.
 */
using UnityEngine;

public class LevelCompleteScript : MonoBehaviour {
	
	public GameObject LevelSuccessUI;
	
	/// <summary>
	/// False until the first LevelComplete call on this instance, so the ad and the log happen once
	/// even if LevelComplete is called again.
	/// </summary>
	bool displayAdsOnce;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void LevelComplete()
	{
		Time.timeScale = 0;
		LevelSuccessUI.SetActive(true);
		LevelsUnlock ();
		GameObject.Find("win").audio.Play ();
		
		if (!displayAdsOnce)
		{
			ConsoliPELDERIXUtills.showAd(2);
			ConsoliAds.Instance.LogScreen ("Level Completed");
			displayAdsOnce = true;
		}
	}
	
	void LevelsUnlock()
	{
		// Finishing level N of a world sets the key for level N+1 to 1. For example, AlpsCrane
		// sets Alps4, which LevelSelectionScript reads to enable the Alps trailer button; the
		// LogTrailer levels unlock nothing.
		if (Application.loadedLevelName == ("AmazonAttach"))
		{
			PlayerPrefs.SetInt ("Amazon2", 1);
		}
		if (Application.loadedLevelName == ("AmazonForklift"))
		{
			PlayerPrefs.SetInt ("Amazon3", 1);
		}
		if (Application.loadedLevelName == ("AmazonCrane"))
		{
			PlayerPrefs.SetInt ("Amazon4", 1);
		}
		if (Application.loadedLevelName == ("AmazonLogTrailer"))
		{
		}
		
		if (Application.loadedLevelName == ("AlpsAttach"))
		{
			PlayerPrefs.SetInt ("Alps2", 1);
		}
		if (Application.loadedLevelName == ("AlpsForklift"))
		{
			PlayerPrefs.SetInt ("Alps3", 1);
		}
		if (Application.loadedLevelName == ("AlpsCrane"))
		{
			PlayerPrefs.SetInt ("Alps4", 1);
		}
		if (Application.loadedLevelName == ("AlpsLogTrailer"))	
		{
		}
		
		// Writes the keys to disk now rather than waiting for the application to quit.
		PlayerPrefs.Save ();
	}
	
	public void LS_Restart()
	{
		Time.timeScale = 1;
		Application.LoadLevel (Application.loadedLevel);
	}
	
	public void LS_MainMenu()
	{
		Time.timeScale = 1;
		Application.LoadLevel ("MainMenuScene");
	}
	
	public void LS_Next()
	{
		// Time is set back to 1 first because LevelComplete left it at 0 and timeScale carries
		// over into the loaded scene. Each world runs Attach, Forklift, Crane, LogTrailer, then
		// the level selection scene; a scene name not listed loads nothing.
		Time.timeScale = 1;
		if  (Application.loadedLevelName == ("AmazonAttach"))
		{
			Application.LoadLevel ("AmazonForklift");
		}
		if  (Application.loadedLevelName == ("AmazonForklift"))
		{
			Application.LoadLevel ("AmazonCrane");
		}
		if  (Application.loadedLevelName == ("AmazonCrane"))
		{
			Application.LoadLevel ("AmazonLogTrailer");
		}
		if  (Application.loadedLevelName == ("AmazonLogTrailer"))
		{
			Application.LoadLevel ("LevelSelectionScene");
		}
		
		if  (Application.loadedLevelName == ("AlpsAttach"))
		{
			Application.LoadLevel ("AlpsForklift");
		}
		if  (Application.loadedLevelName == ("AlpsForklift"))
		{
			Application.LoadLevel ("AlpsCrane");
		}
		if  (Application.loadedLevelName == ("AlpsCrane"))
		{
			Application.LoadLevel ("AlpsLogTrailer");
		}
		if  (Application.loadedLevelName == ("AlpsLogTrailer"))
		{
			Application.LoadLevel ("LevelSelectionScene");
		}
	}
}
