/*
 * Applies an anti-roll force across one axle of a car each physics step, and turns on the car
 * controller's input when the scene starts.
 */
using UnityEngine;

public class AntiRollBar : MonoBehaviour
{
	
	public WheelCollider WheelL;
	public WheelCollider WheelR;
	public float AntiRoll = 5000.0f;

	void Start()
	{
		// Relies on a CarControllerV2 being on the same object.
		GetComponent<CarControllerV2>().canControl = true;
	}

	void FixedUpdate()
	{
		WheelHit hit;
		float travelL = 1.0f;
		float travelR = 1.0f;

		bool groundedL = WheelL.GetGroundHit(out hit);
		if (groundedL)
			travelL = (-WheelL.transform.InverseTransformPoint(hit.point).y - WheelL.radius) / WheelL.suspensionDistance;

		bool groundedR = WheelR.GetGroundHit(out hit);
		if (groundedR)
			travelR = (-WheelR.transform.InverseTransformPoint(hit.point).y - WheelR.radius) / WheelR.suspensionDistance;

		// For example, left 0.6 and right 0.4 give 0.2 × 5000 = 1000. The left wheel is pushed
		// down and the right pushed up by that amount, but only on wheels that are grounded.
		float antiRollForce = (travelL - travelR) * AntiRoll;

		if (groundedL)
			GetComponent<Rigidbody>().AddForceAtPosition(WheelL.transform.up * -antiRollForce,
				WheelL.transform.position);
		if (groundedR)
			GetComponent<Rigidbody>().AddForceAtPosition(WheelR.transform.up * antiRollForce,
				WheelR.transform.position);
	}
}
