/*
 * On enable, hands its own Collider to the enabler; on disable, switches that collider off.
 */
using UnityEngine;

public class MeleeTriggerSender : MonoBehaviour {
	
	public MeleeTriggerEnabler meleeTriggerEnebler;
	

	void OnEnable(){
		meleeTriggerEnebler.collider = GetComponent<Collider>();
	}

	void OnDisable(){
		GetComponent<Collider>().enabled = false;
	}
}
