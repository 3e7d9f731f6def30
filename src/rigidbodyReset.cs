/*
 * On disable, zeroes its Rigidbody's linear and angular velocity.
 */
using UnityEngine;

public class rigidbodyReset : MonoBehaviour {
	
	void OnDisable(){
		GetComponent<Rigidbody>().velocity = Vector3.zero;
		GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
	}
}
