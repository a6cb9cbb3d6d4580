/*
 * Starts a blink on the object named LiftDownIndicator, then activates FL_Mode_Obj one second
 * later.
 */
using UnityEngine;
using System.Collections;

public class FL_Log_Trigger_Pit : MonoBehaviour {
    public bool EnteredOnce;
    public GameObject FL_Mode_Obj;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    IEnumerator FL_Mode_SwitchOn()
    {
        yield return new WaitForSeconds(1f);
        FL_Mode_Obj.SetActive(true);
    }

    public void FL_CR_SwitchOn()
    {
        // GameObject.Find searches active objects only, by name.
        GameObject.Find("LiftDownIndicator").GetComponent<LiftDownIndicator>().showBlinking();
        StartCoroutine(FL_Mode_SwitchOn());
    }
}
