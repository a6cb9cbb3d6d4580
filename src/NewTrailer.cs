using UnityEngine;

/// <summary>
/// Holds inspector references to the front wheels, their WheelColliders and the rear wheels. It has
/// no behaviour of its own.
/// </summary>
public class NewTrailer : MonoBehaviour {

	public GameObject Front_Right;
	public GameObject Front_Left;

	public WheelCollider Front_Right_Wheel;
	public WheelCollider Front_Left_Wheel;

	public GameObject RearR_1;
	public GameObject RearR_2;
	public GameObject RearL_1;
	public GameObject RearL_2;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}
}
