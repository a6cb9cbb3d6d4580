/*
 * A trigger that acts on the first entry of a collider under a root named CarContainer. It hides
 * its own hierarchy, releases and shows FL_Log, and hides LogArrow. If FL_Mode_Check is false, it
 * then starts forklift mode. The AmazonForklift_2 level calls FL_Mode at once; other levels go
 * through FL_Log_Trigger_Pit, which waits a second.
 */
using UnityEngine;

public class FL_Mode_Call_Script : MonoBehaviour {
    public GameObject FL_Mode_Obj;
	public GameObject LogArrow;
    public bool ConditionEnteredOnce;
    public GameObject FL_Log;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider other)
    {
        if (Application.loadedLevelName == "AmazonForklift_2")
        {
            if (other.transform.root.name == "CarContainer" && ConditionEnteredOnce == false)
            {
                // This deactivates the first active object bearing the root's name, and the
                // handler still finishes its remaining steps afterwards.
                GameObject.Find(gameObject.transform.root.name).SetActive(false);
                FL_Log.rigidbody.isKinematic = false;
                FL_Log.SetActive(true);
                LogArrow.SetActive(false);
                ConditionEnteredOnce = true;
                if (FL_Mode_Obj.GetComponent<ForkLift_ModeScript>().FL_Mode_Check == false)
                {
                    FL_Mode_Obj.GetComponent<ForkLift_ModeScript>().FL_Mode();
                }
            }
        }
        else if (other.transform.root.name == "CarContainer" && ConditionEnteredOnce == false)
        {
            GameObject.Find(gameObject.transform.root.name).SetActive(false);
            FL_Log.rigidbody.isKinematic = false;
            FL_Log.SetActive(true);
            LogArrow.SetActive(false);
            ConditionEnteredOnce = true;
			if (FL_Mode_Obj.GetComponent<ForkLift_ModeScript>().FL_Mode_Check == false)
            {
              // The coroutine runs on FL_Log, so it keeps going after this hierarchy has been
              // deactivated.
              FL_Log.GetComponent<FL_Log_Trigger_Pit>().FL_CR_SwitchOn();
            }			
        }        
    }
}
