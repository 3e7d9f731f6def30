/*
 * Turns the assigned collider on or off through two public methods.
 */
using UnityEngine;

public class MeleeTriggerEnabler : MonoBehaviour {

	public Collider collider;
	public void EnableTrigger(){
		collider.enabled = true;
	}
	public void DisableTrigger(){
		collider.enabled = false;
	}
}
