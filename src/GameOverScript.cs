/*
 * Shows the game-over state as soon as its object starts: Start reveals the screen and calls
 * GameOver. GameOver shows an ad, logs the screen, stops game time and hides the five driving
 * controls. The two button handlers restore time before leaving the scene.
 */
using UnityEngine;

public class GameOverScript : MonoBehaviour {
	
	public GameObject Race;
	public GameObject Brake;
	public GameObject Left;
	public GameObject Right;
	public GameObject HB;
	
	public GameObject GameOverObjScreen;
	
	// Use this for initialization
	void Start () {
		
		GameOverObjScreen.SetActive (true);
		GameOver ();
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void GameOver()
	{
		ConsoliPELDERIXUtills.showAd(2);
		ConsoliAds.Instance.LogScreen ("Game Over");
		Time.timeScale = 0;
		Race.SetActive (false);
		Brake.SetActive (false);
		Left.SetActive (false);
		Right.SetActive (false);
		HB.SetActive (false);
	}
	
	public void GO_Restart()
	{
		Time.timeScale = 1;
		Application.LoadLevel (Application.loadedLevel);
	}
	
	public void GO_MainMenu()
	{
		Time.timeScale = 1;
		ConsoliPELDERIXUtills.showAd(1);
		ConsoliAds.Instance.LogScreen ("Main Menu Button Clicked From Game Over Dialogue");
		Application.LoadLevel ("MainMenuScene");
		
	}
}
