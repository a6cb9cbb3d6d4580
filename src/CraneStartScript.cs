using UnityEngine;
using System.Collections;

public class CraneStartScript : MonoBehaviour {

    public GameObject Crane;

	// Use this for initialization
	void Start () {
        StartCoroutine(CraneStartAnim());
	}

    IEnumerator CraneStartAnim()
    {
        yield return new WaitForSeconds(1f);
        Crane.animation.Play("idle");
        // Disables this component on the Crane object once the idle clip starts; this has no
        // effect if the script sits on another object.
        Crane.GetComponent<CraneStartScript>().enabled = false;
    }

	// Update is called once per frame
	void Update () {
	
	}
}
