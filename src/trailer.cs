/*
 * Sets the centre of mass, turns four tyre meshes to match their wheel colliders, and sets the
 * brake torque on all four wheels from the static Race flag shared by every trailer.
 */
using UnityEngine;

public class trailer : MonoBehaviour {
public GameObject[] tyres;
public WheelCollider[] wheels;
public static bool Brake;
public static bool Race=false;
float power = 0;
float brake = 0;
float enginepower;
public Vector3 centreofmass;
	// Use this for initialization
	void Start () {
	rigidbody.centerOfMass=centreofmass;
	}
	
	// Update is called once per frame
	void Update () {
		// rpm × 6 gives degrees per second (360 / 60), so 100 rpm spins a tyre 600 degrees a
		// second. Indices 0 to 3 must exist in both arrays.
		tyres[0].transform.Rotate(wheels[0].rpm*6*(Time.deltaTime),0,0);
		tyres[1].transform.Rotate(wheels[1].rpm*6*(Time.deltaTime),0,0);
		tyres[2].transform.Rotate(wheels[2].rpm*6*(Time.deltaTime),0,0);
		tyres[3].transform.Rotate(wheels[3].rpm*6*(Time.deltaTime),0,0);
	if(Race==false){
			wheels[0].brakeTorque = 0;
			wheels[1].brakeTorque = 0;
			wheels[2].brakeTorque = 0;
			wheels[3].brakeTorque = 0;
		}
		
		if(Race==true){
			// Torque scales with mass: a 2000 kg trailer gets 80 on each wheel.
			wheels[0].brakeTorque = rigidbody.mass*0.04f;
		wheels[1].brakeTorque = rigidbody.mass*0.04f;
		wheels[2].brakeTorque = rigidbody.mass*0.04f;
		wheels[3].brakeTorque = rigidbody.mass*0.04f;
	}
	}
}
