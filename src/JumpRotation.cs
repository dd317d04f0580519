/*
 * Applies growing relative torque to the Player-tagged rigidbody while its upward velocity exceeds
 * 10, steered by on/off calls that set four direction flags. On calls look up the rigidbody
 * lazily, FixedUpdate reads the flags each physics step, and Off calls clear a flag and zero its
 * accumulated vector.
 */
using UnityEngine;

public class JumpRotation : MonoBehaviour {

	private Rigidbody targetRigidbody;

	private bool Forward;
	private bool Backward;
	private bool RollRight;
	private bool RollLeft;
	private Vector3 Vector_Forward;
	private Vector3 Vector_Backward;
	private Vector3 Vector_RollRight;
	private Vector3 Vector_RollLeft;

	private bool first = true; 
	private float val;

	/// <summary>
	/// Each On setter retries this until the lookup succeeds, because first is cleared only once a
	/// rigidbody is found.
	/// </summary>
	void Init(){
		if (targetRigidbody == null) {
			targetRigidbody = GameObject.FindGameObjectWithTag ("Player").GetComponent<Rigidbody> ();
		}

		if (targetRigidbody != null) {
			first = false;
			val = targetRigidbody.velocity.y;
		}
	}

	void FixedUpdate(){

		// The gate follows the car's current vertical speed.
		if (targetRigidbody != null) {
			val = targetRigidbody.velocity.y;
		}
		if (val > 10) {

			if (Forward) {
				// These vectors keep growing while held and restart on release: three fixed steps of
				// Forward apply x torques of 1, 2, then 3.
				Vector_Forward.x += 1;
				targetRigidbody.AddRelativeTorque (Vector_Forward);
				print (val);
			}

			if (Backward) {
				// This grows faster than Forward: two steps give x torques of -4, then -8.
				Vector_Backward.x -= 4;
				targetRigidbody.AddRelativeTorque (Vector_Backward);
			}

			if (RollRight) {
				Vector_RollRight.z -= 3;
				targetRigidbody.AddRelativeTorque (Vector_RollRight);
			}

			if (RollLeft) {
				Vector_RollLeft.z += 3;
				targetRigidbody.AddRelativeTorque (Vector_RollLeft);
			}
		} else {
			// Below the gate only the right-roll accumulation restarts; the other vectors keep
			// their values until released.
			Vector_RollRight.z = 0;
		}
	}

	public void SetCarForwardOn(){
		if (first == true) {
			Init ();
		}
		Forward = true;
	}
	public void SetCarForwardOff(){
		Forward = false;
		Vector_Forward.x = 0;
	}

	public void SetCarBackwardOn(){
		if (first == true) {
			Init ();
		}
		Backward = true;
	}
	public void SetCarBackwardOff(){
		Backward = false;
		Vector_Backward.x = 0;
	}

	public void SetRollRightOn(){
		if (first == true) {
			Init ();
		}
		RollRight = true;
	}
	public void SetCarRollRightOff(){
		RollRight = false;
		Vector_RollRight.z = 0;
	}

	public void SetCarRollLeftOn(){
		if (first == true) {
			Init ();
		}
		RollLeft = true;
	}
	public void SetCarRollLeftOff(){
		RollLeft = false;
		Vector_RollLeft.z = 0;
	}
}
