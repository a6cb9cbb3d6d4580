using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class disable_image : MonoBehaviour {


	public GameObject Image_splas;


	// Use this for initialization
	void Start ()
	{
		StartCoroutine(wait());
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	IEnumerator wait()
	{
		
		Application.LoadLevel("MainMenuScene");
		
		yield return new WaitForSeconds(2);
		// Runs only if this object survives the MainMenuScene load started above.
		Image_splas.SetActive(false);
	}

	public void Loadlevelseltion()
	{
		
		

	}

}
