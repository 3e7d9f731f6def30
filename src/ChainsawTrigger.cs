/*
 * ChainsawAtt turns the trigger object on and plays the attack clip once, and ChainsawIdle turns
 * it off.
 */
using UnityEngine;

public class ChainsawTrigger : MonoBehaviour {
	public GameObject trigger;

	public AudioSource source;
	public AudioClip attack;

	void Start () {
		source.playOnAwake = true;
	}

	public void ChainsawAtt(){
		trigger.SetActive (true);
		source.PlayOneShot (attack,1f);
	}

	public void ChainsawIdle(){
		trigger.SetActive (false);
	}
}
