/*
 * Each time it is enabled, pushes its Rigidbody along its forward axis by force.
 */
using UnityEngine;

public class ShellDrop : MonoBehaviour {

public float force;

	void OnEnable(){
		GetComponent<Rigidbody>().AddForce(transform.forward*force);
	}
}
