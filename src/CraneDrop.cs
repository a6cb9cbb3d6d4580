/*
 * Holds references to the driving controls, the crane, the truck, two log objects and four crane
 * buttons with their covers. Start and Update are empty, so the component does nothing by itself.
 */
using UnityEngine;

public class CraneDrop : MonoBehaviour {
    public GameObject Race;
    public GameObject Brake;
    public GameObject Left;
    public GameObject Right;
    public GameObject HB;
    public GameObject Crane;
    public GameObject Truck;
    public GameObject PickLog;
    public GameObject HookLog;

    public GameObject ExtendButtonUI;
    public GameObject AttachButtonUI;
    public GameObject LiftButtonUI;
    public GameObject HolsterButtonUI;
    public GameObject ExtendCover;
    public GameObject AttachCover;
    public GameObject LiftCover;
    public GameObject HolsterCover;
    
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
