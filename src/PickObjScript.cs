using UnityEngine;

public class PickObjScript : MonoBehaviour {
	
	public GameObject PickLog;
	public GameObject HookLog;
	public GameObject ParkingArea2;
	public GameObject LogPitArrow;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnTriggerEnter (Collider other)
	{
		// Contact with an object named exactly Hook swaps the loose log for the hooked one and
		// reveals the second parking area.
		if (other.transform.name == ("Hook"))
		{
			PickLog.SetActive(false);
			HookLog.SetActive (true);
			ParkingArea2.SetActive (true);
		}
	}
}
