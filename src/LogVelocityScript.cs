using UnityEngine;

public class LogVelocityScript : MonoBehaviour {
	
	public bool hasEntered;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		print (Physics.gravity);
		if(!hasEntered)
		{
			// Overwritten every frame until hasEntered, so gravity and collisions can't change it.
			// The log moves at 9 units/s along -z.
			this.gameObject.rigidbody.velocity = new Vector3 (0, 0, -9);
		}
		
		
	}
}
