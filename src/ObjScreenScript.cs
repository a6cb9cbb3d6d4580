using UnityEngine;

public class ObjScreenScript : MonoBehaviour {
	
	public GameObject OK_Button;
	
	// Use this for initialization
	void Start () {
		// The game stays paused while the objective screen shows. Obj_OK resumes it.
		Time.timeScale = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void Obj_OK()
	{
		Time.timeScale = 1;
		this.gameObject.SetActive(false);
		OK_Button.SetActive (false);
	}
	
}
