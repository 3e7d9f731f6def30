using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using MovementEffects;

[RequireComponent(typeof(ParticleSystem))]
public class ExplosionDespawner : MonoBehaviour
{
	public bool OnlyDeactivate;

	/// <summary>
	/// Runs once per enable; the coroutine polls every 0.5 s so an effect can outlive its particles
	/// by up to that long.
	/// </summary>
	void OnEnable(){
		Timing.RunCoroutine(_CheckIfAlive());
	}

	IEnumerator<float> _CheckIfAlive(){
		while(true){
			yield return Timing.WaitForSeconds(0.5f);

			// With OnlyDeactivate set the object is only switched off, so a pool can reuse it; either
			// way the loop exits after the first dead check.
			if(GetComponent<ParticleSystem>().IsAlive() == false){
				if(OnlyDeactivate==true){
					gameObject.SetActive(false);
				}else{
				Destroy(gameObject);
				}
			yield break;
			}
		}
	}
}
