using UnityEngine;

public class EnableDisableRotatingAround1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Assumes a RotatingArround component on the same object; without one this throws.
	/// </summary>
	public void EnableRotatingAround()
	{
		GetComponent<RotatingArround>().enabled = true;
	}
	
	public void DisableRotatingAround()
	{
		GetComponent<RotatingArround>().enabled = false;
	}
}
