/*
 * Each method plays one of four AudioMana tickets at Volume. AudioMana is found by the "AudioFX"
 * tag in Awake, and the tickets are ints set from outside.
 */
using UnityEngine;

public class ReloadSoundEvent : MonoBehaviour {
	
	public int ticket1;
	public int ticket2;
	public int ticket3;
	public int ticket4;
	
	private AudioMana AudioFX;
	public float Volume;
	
	void Awake(){
		AudioFX = GameObject.FindWithTag("AudioFX").GetComponent<AudioMana>();
	}
	
	public void GarsasA(){
		AudioFX.PlayFxV(ticket1, Volume);
	}
	public void GarsasB(){
		AudioFX.PlayFxV(ticket2, Volume);
	}
	public void GarsasC(){
		AudioFX.PlayFxV(ticket3, Volume);
	}
	public void GarsasD(){
		AudioFX.PlayFxV(ticket4, Volume);
	}
}
