/*
 * While enabled, toggles pyp every 0.5 s, playing clip at half volume on each switch-on; OnDisable
 * cancels the repeat.
 */
using UnityEngine;

public class C4PypLight : MonoBehaviour {

	public GameObject pyp;
	public AudioClip clip;
	public AudioSource audioSrc;

	void OnEnable(){
		InvokeRepeating("Pyp",0,0.5f);
	}
	
	void Pyp(){
		if(pyp.activeSelf == true){
			pyp.SetActive(false);
			}else{
			pyp.SetActive(true);
			audioSrc.PlayOneShot(clip,0.5f);
		}
	}
	
	void OnDisable(){
		CancelInvoke();
	}
}
