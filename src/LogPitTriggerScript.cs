/*
 * Counts logs dropped into a pit. Each object named with FL_Log counts once, tracked by the
 * EnteredOnce flag on its FL_Log_Trigger_Pit component, and when the count reaches exactly 2,
 * Update calls LevelComplete once.
 */
using UnityEngine;

public class LogPitTriggerScript : MonoBehaviour {
	
	public float LogCount;
	public UnityEngine.UI.Text LogCurrentCount;
	public GameObject LevelSuccessObj;
	
	public bool LevelSuccessFunctionCall;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (LogCount == 2 && !LevelSuccessFunctionCall)
		{
			LevelSuccessFunctionCall = true;
			LevelSuccessObj.GetComponent<LevelCompleteScript>().LevelComplete();
		}
	}
	
	void OnTriggerEnter (Collider other)
	{
		print (other.transform.collider.name);
		if (other.transform.name.Contains ("FL_Log"))
		{
			print (other.transform.collider.name + "inside");
			// Any collider whose name contains FL_Log must carry FL_Log_Trigger_Pit for this
			// lookup.
			if (!other.transform.GetComponent<FL_Log_Trigger_Pit>().EnteredOnce)
			{
				other.transform.GetComponent<FL_Log_Trigger_Pit>().EnteredOnce = true;
				LogCount += 1;
				LogCurrentCount.text = LogCount.ToString ();
			}
		}
	}
}
