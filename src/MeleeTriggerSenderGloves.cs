/*
 * When enabled, registers its Collider as the enabler's right or left collider according to
 * IAmRight, and switches that collider off when disabled.
 */
using UnityEngine;
using MovementEffects;

public class MeleeTriggerSenderGloves : MonoBehaviour {
	
	public bool IAmRight;
	public MeleeTriggerEnablerGloves meleeTriggerEneblerGloves;
	

	void OnEnable(){
		if(IAmRight==true){
			meleeTriggerEneblerGloves.rightcol = GetComponent<Collider>();
		}else{
			meleeTriggerEneblerGloves.leftcol = GetComponent<Collider>();
		}
	}
	
	void OnDisable(){
		GetComponent<Collider>().enabled = false;
	}
}
