/*
 * Switches between driving mode and crane mode, and between the main camera and the side camera.
 * CraneMode_OnClick hides or restores the five driving controls. On entering crane mode it also
 * freezes the truck's physics for two seconds. CamButton swaps which camera object is active and
 * reports the new state to CarMainObj.
 */
using UnityEngine;
using System.Collections;

public class CraneModeScript : MonoBehaviour {
    public GameObject Race;
    public GameObject Brake;
    public GameObject HB;
    public GameObject Left;
    public GameObject Right;
    public GameObject Truck;
    public GameObject MC;
    public GameObject SideCam;

    public GameObject CarMainObj;

    public bool SideCamBool = false;

    public bool Click = false;

    IEnumerator TruckKinematic()
    {
        // Physics resumes after two seconds even if crane mode was left in the meantime, because
        // leaving does not stop this coroutine.
        Truck.rigidbody.isKinematic = true;
        yield return new WaitForSeconds(2f);
        Truck.rigidbody.isKinematic = false;
    }
	public void CraneMode_OnClick()
	{
        if (Click == false)
        {
            Click = true;
            Race.SetActive(false);
            Brake.SetActive(false);
            HB.SetActive(false);
            Left.SetActive(false);
            Right.SetActive(false);
            StartCoroutine(TruckKinematic());
        }
        else if (Click == true)
        {
            Click = false;
            Race.SetActive(true);
            Brake.SetActive(true);
            HB.SetActive(true);
            Left.SetActive(true);
            Right.SetActive(true);
        }
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}

    public void CamButton()
    {
        if (SideCamBool == false)
        {
            SideCamBool = true;
            // SendMessage calls SideCamVal with the new value on CarMainObj's components before
            // the cameras switch.
            CarMainObj.SendMessage("SideCamVal", SideCamBool);
            SideCam.SetActive(true);
            MC.SetActive(false);
        }
        else if (SideCamBool == true)
        {
            SideCamBool = false;
            CarMainObj.SendMessage("SideCamVal", SideCamBool);
            SideCam.SetActive(false);
            MC.SetActive(true);
        }
    }
}
