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
		
		yield return new WaitForSeconds(2);
		Image_splas.SetActive(false);
		
		Application.LoadLevel("MainMenuScene");
	}

	public void Loadlevelseltion()
	{
		
		

	}

}
