/*
 * Switches the right and left glove colliders on or off separately; MeleeTriggerSenderGloves fills
 * in which colliders these are.
 */
using UnityEngine;

public class MeleeTriggerEnablerGloves : MonoBehaviour {

	public Collider rightcol;
	public Collider leftcol;
	
	public void EnableRight(){
		rightcol.enabled = true;
	}
	
	public void EnableLeft(){
		leftcol.enabled = true;
	}
	
	public void DisableRight(){
		rightcol.enabled = false;
	}

	public void DisableLeft(){
		leftcol.enabled = false;
	}

}
