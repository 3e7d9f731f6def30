/*
 * When this trigger touches a collider tagged "Terrain", it places a pooled ground-hit effect at
 * effectPlace and plays the registered clip at the set volume. It also shakes the main camera
 * once, using Points for every axis of both movement and rotation. Awake must find the objects
 * tagged "AudioFX" and "MainCamera" before Start registers the clip.
 */
using UnityEngine;
using Thinksquirrel.Utilities;

public class HeavyMeleeGroundShake : MonoBehaviour {
	[Header("- Audio -")]
	public float volume;
	public AudioClip GroundHitAudioFx;
	AudioMana audioMana;
	int GroundHitsoundTicket;

	[Header("- Effects -")]
	public Transform effectPlace;
	public MeleeEffectPool GroundHiteffectPoolScript;

	[Header("- Shake -")]
	public float Points;
	CameraShake Shake;

	void Awake () {
		audioMana = GameObject.FindWithTag ("AudioFX").GetComponent<AudioMana> ();
		Shake = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<CameraShake> ();
	}

	void Start () {
		if (GroundHitAudioFx != null) {
			GroundHitsoundTicket = audioMana.AddToFXList (GroundHitAudioFx);
		}
	}

	void OnTriggerEnter(Collider other){
		if (other.CompareTag ("Terrain")) {
			GameObject meleeEffect = GroundHiteffectPoolScript.GetPooledObject ();
			meleeEffect.transform.position = effectPlace.position;
			meleeEffect.transform.rotation = effectPlace.rotation;
			meleeEffect.SetActive (true);
			if (GroundHitAudioFx != null) {
				audioMana.PlayFxV (GroundHitsoundTicket,volume);
			}

			// These settings are written onto the shared camera component before every shake, so
			// whichever script set them last decides the next shake. For example, Points 0.2 gives
			// (0.2, 0.2, 0.2).
			Shake.numberOfShakes = 1;
			Shake.shakeAmount = new Vector3(Points,Points,Points);
			Shake.rotationAmount = new Vector3(Points,Points,Points);
			Shake.Shake();
		}
	}
}
