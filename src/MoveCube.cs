using UnityEngine;

public class MoveCube : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Scaled by deltaTime: 0.1 units per second along local z, frame-rate independent. It
		// stops while timeScale is 0.
		this.transform.Translate(new Vector3 (0,0,0.1f * Time.deltaTime));
		
	}
}
