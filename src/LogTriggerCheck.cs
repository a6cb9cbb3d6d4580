/*
 * Handles the crane pickup. The first collider named hooker freezes the truck and starts a wait of
 * a quarter of the crane's pick clip. After the wait, the log is shown, the truck is released, the
 * holster clip plays and this trigger is switched off.
 */
using UnityEngine;
using System.Collections;

public class LogTriggerCheck : MonoBehaviour {
	
	public GameObject Truck;
	public GameObject Crane;
	public GameObject CraneLog;
	
	public bool pickedOnce;
	public bool playHolsterWait;
	public bool HolsterAnimPlayed;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	IEnumerator PlayHolsterAnim ()
	{
		// For example, a 4 s pick clip gives a 1 s wait.
		yield return new WaitForSeconds(Crane.animation["pick"].length/4);
		playHolsterWait = true;
		
		if(pickedOnce && playHolsterWait && !HolsterAnimPlayed)
		{
			HolsterAnimPlayed = true;
			CraneLog.SetActive (true);
			Truck.rigidbody.isKinematic = false;
			Crane.animation.Play ("holster");
			this.gameObject.SetActive (false);
		}
	}
	
	void OnTriggerEnter (Collider other)
	{
		print (other.transform.name);
		if (other.transform.name == "hooker" && !pickedOnce)
		{
			pickedOnce = true;	
			Truck.rigidbody.isKinematic = true;
			StartCoroutine(PlayHolsterAnim ());
		}
	}
}
