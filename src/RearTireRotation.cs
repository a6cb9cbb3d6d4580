using UnityEngine;

public class RearTireRotation : MonoBehaviour {
	
	public GameObject Working_Tire;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// eulerAngles is world-space, so this copies the working tire's full rotation, spin and
		// steering, every frame.
		this.gameObject.transform.eulerAngles = Working_Tire.transform.eulerAngles;
	}
}
