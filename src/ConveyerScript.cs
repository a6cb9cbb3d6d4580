using UnityEngine;
using System.Collections;

public class ConveyerScript : MonoBehaviour {
	
	public GameObject ConveyerBelt;
	
	// Use this for initialization
	void Start () {
		// Speed is set on the clip state before it plays, so "move" runs at 6x.
		ConveyerBelt.animation ["move"].speed = 6;
		StartCoroutine (CB_kinematic());
	}
	
	IEnumerator CB_kinematic()
	{
		// After 1 s the belt turns kinematic, so the animation moves it rather than physics.
		// "move" starts 1 s later. Both waits use scaled time.
		yield return new WaitForSeconds(1);
		
		ConveyerBelt.rigidbody.isKinematic = true;
		yield return new WaitForSeconds(1);
		ConveyerBelt.animation.Play ("move");
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
