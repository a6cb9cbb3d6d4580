using UnityEngine;

public class LogSlowScript : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnTriggerEnter (Collider other)
	{
		// Only an object named exactly modelLog is affected. Setting hasEntered stops
		// LogVelocityScript forcing its speed.
		if (other.transform.name == ("modelLog"))
		{
			other.transform.GetComponent<LogVelocityScript>().hasEntered = true;
		}
	}
}
