using UnityEngine;

public class RotatingArround : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
		// Turns about y at 20 degrees a second while enabled; EnableDisableRotatingAround1 switches it.
		transform.Rotate (0, 20 * Time.deltaTime, 0);
	}
}
