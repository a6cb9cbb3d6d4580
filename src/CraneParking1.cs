/*
 * A trigger zone that acts on the first entry of a collider under a root named CarContainer. It
 * snaps the truck to CranePos, freezes its physics, activates CranePickObj and deactivates itself
 * a second later.
 */
using UnityEngine;
using System.Collections;

public class CraneParking1 : MonoBehaviour {
    public GameObject Truck;
    public GameObject Crane;
	public GameObject CranePos;

    public bool TruckEnteredOnce;
	
    public GameObject CranePickObj;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider other)
    {
        // Testing the root name lets any child collider of that hierarchy count. TruckEnteredOnce
        // blocks repeats during the one-second delay before the zone switches off.
        if (other.transform.root.name == "CarContainer" && TruckEnteredOnce == false)
        {
            TruckEnteredOnce = true;
			Truck.transform.position = CranePos.transform.position;
            Truck.rigidbody.isKinematic = true;
            CranePickObj.SetActive(true);
            StartCoroutine(KillGOafterDelay());
        }
    }

    IEnumerator KillGOafterDelay()
    {
        yield return new WaitForSeconds(1f);
        gameObject.SetActive(false);
    }
}
