/*
 * Runs the parking finish. When any collider whose root object is named CarContainer enters this
 * trigger, the truck is frozen and a ring image starts filling. A full ring calls LevelComplete on
 * the LevelComplete object's LevelCompleteScript once.
 */
using UnityEngine;


public class GameOverParkingScript : MonoBehaviour {
	
	public UnityEngine.UI.Image ParkingImage;
	public UnityEngine.UI.Image ParkingCircle;
	public GameObject ParkingImageObj;
	public GameObject ParkingCircleObj;
	public GameObject Truck;
	
	public bool ParkingRingComplete;
	public bool GameOverCall;
	
	public GameObject LevelComplete;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if(ParkingRingComplete)
		{
			// Grows per frame, not per second, so filling from 0 takes 200 frames, about 3.3 s at
			// 60 fps.
			ParkingCircle.fillAmount += 0.005f;
		}

		
		if(ParkingCircle.fillAmount >= 1 && !GameOverCall)
		{
			// Set before the call so that later frames, where fillAmount stays at 1, don't
			// complete the level again.
			GameOverCall = true;
			GameOverFunc();
		}
		
	}
	
	void OnTriggerEnter (Collider other)
	{
		
		if (other.transform.root.name == ("CarContainer"))
		{
			Truck.rigidbody.isKinematic = true;
			ParkingImageObj.SetActive(true);
			ParkingCircleObj.SetActive (true);
			ParkingRingComplete = true;
		}
		
	}
	
	void GameOverFunc()
	{
		LevelComplete.GetComponent<LevelCompleteScript>().LevelComplete();
	}
}
