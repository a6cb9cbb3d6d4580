/*
 * Runs a four-step crane sequence: extend, attach, lift and holster. Start hides the driving
 * controls and shows the four buttons, with covers over Attach, Lift and Holster. Each button
 * covers itself and plays its clip, and a coroutine waits for the clip length plus half a second
 * before uncovering the next button. The holster step hides all crane UI, hands the truck back to
 * physics and restores the driving controls.
 */
using UnityEngine;
using System.Collections;

public class CranePick : MonoBehaviour {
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
	
	public GameObject Ring;
	
	// Use this for initialization
	void Start () {
		
		Ring.SetActive(true);
		
        Race.SetActive(false);
        Brake.SetActive(false);
        Left.SetActive(false);
        Right.SetActive(false);
        HB.SetActive(false);
		
        ExtendButtonUI.SetActive(true);
        AttachButtonUI.SetActive(true);
        LiftButtonUI.SetActive(true);
        HolsterButtonUI.SetActive(true);
        // ExtendCover is not changed here; the other three covers start active.
        AttachCover.SetActive(true);
        LiftCover.SetActive(true);
        HolsterCover.SetActive(true);	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void ExtendButton()
    {
        ExtendCover.SetActive(true);
        Crane.animation.Play("extend");
        StartCoroutine(WaitForExtend());
    }
    public void AttachButton()
    {
        AttachCover.SetActive(true);
        Crane.animation.Play("attach");
        StartCoroutine(WaitForPick());
    }
    public void LiftButton()
    {
        LiftCover.SetActive(true);
        Crane.animation.Play("lift");
        StartCoroutine(WaitForLift());
    }
    public void HolsterButton()
    {
        HolsterCover.SetActive(true);
		Crane.animation.Play("holster");
        StartCoroutine(WaitForHolster());
    }

    IEnumerator WaitForHolster()
    {
        // The wait follows the clip's own length: for a 2-second holster clip the driving controls
        // return after 2.5 seconds.
        yield return new WaitForSeconds(Crane.animation["holster"].length + 0.5f);

        ExtendButtonUI.SetActive(false);
        AttachButtonUI.SetActive(false);
        LiftButtonUI.SetActive(false);
        HolsterButtonUI.SetActive(false);
        ExtendCover.SetActive(false);
        AttachCover.SetActive(false);
        LiftCover.SetActive(false);
        HolsterCover.SetActive(false);
		
		 Ring.SetActive(false);

        // Clearing isKinematic lets the truck respond to physics again before its controls
        // reappear.
        Truck.rigidbody.isKinematic = false;

        Race.SetActive(true);
        Brake.SetActive(true);
        Left.SetActive(true);
        Right.SetActive(true);
        HB.SetActive(true);

    }

    IEnumerator WaitForLift()
    {
        yield return new WaitForSeconds(Crane.animation["lift"].length + 0.5f);

        HolsterCover.SetActive(false);
    }
    IEnumerator WaitForExtend()
    {
        yield return new WaitForSeconds(Crane.animation["extend"].length + 0.5f);
        AttachCover.SetActive(false);
    }
    IEnumerator WaitForPick()
    {
        yield return new WaitForSeconds(Crane.animation["attach"].length + 0.5f);
        // Swapping the ground log for the hooked log makes the log look picked up once the attach
        // clip ends.
        PickLog.SetActive(false);
        HookLog.SetActive(true);
        LiftCover.SetActive(false);
    }


}
