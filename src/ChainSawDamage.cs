/*
 * Applies a melee hit when this trigger collider touches another collider, and picks what to do
 * from that collider's tag. "Enemy" and "Tvoros" hits send damage messages. Every handled tag can
 * place a pooled effect at effectPlace and play a sound. Awake must find the object tagged
 * "AudioFX" before Start registers each assigned clip with it. Start keeps the ticket each
 * registration returns, and later PlayFx calls use that ticket. Tags are tested in a fixed order,
 * and only the first match acts.
 */
using UnityEngine;

public class ChainSawDamage : MonoBehaviour {

	[Header("- Damage -")]
	public float Damage;
	public bool Heavy;

	[Header("- Audio -")]
	public AudioClip  BloodAudioFx;
	public AudioClip WoodAudioFx;
	public AudioClip SienasAudioFx;
	public AudioClip MetalAudioFx;
	AudioMana audioMana;
	/// <summary>
	/// Each ticket holds what AddToFXList returned and stays 0 when its clip is unassigned, so
	/// every PlayFx call checks the clip first.
	/// </summary>
	int BloodsoundTicket;
	int WoodsoundTicket;
	int SienassoundTicket;
	int MetalsoundTicket;

	[Header("- Effects -")]
	public Transform effectPlace;
	public MeleeEffectPool BloodeffectPoolScript;
	public MeleeEffectPool WoodeffectPoolScript;
	public MeleeEffectPool SienaseffectPoolScript;
	public MeleeEffectPool MetaleffectPoolScript;

	[Header("- Kokius efektus rodyt -")]
	public bool bloodEf = true;
	public bool woodEf = true;
	public bool sienasEf = true;
	public bool metalEf = true;

	void Awake () {
		// Awake runs before Start, so audioMana is already set when Start registers the clips.
		audioMana = GameObject.FindWithTag ("AudioFX").GetComponent<AudioMana> ();
	}

	void Start () {
		if (BloodAudioFx != null) {
			BloodsoundTicket = audioMana.AddToFXList (BloodAudioFx);
		}
		if (WoodAudioFx != null) {
			WoodsoundTicket = audioMana.AddToFXList (WoodAudioFx);
		}
		if (SienasAudioFx != null) {
			SienassoundTicket = audioMana.AddToFXList (SienasAudioFx);
		}
		if (MetalAudioFx != null) {
			MetalsoundTicket = audioMana.AddToFXList (MetalAudioFx);
		}
	}

	void OnTriggerEnter(Collider other){
		if (other.CompareTag ("Enemy")) {
			// With bloodEf false, an "Enemy" hit does nothing at all: no damage message, effect or
			// sound.
			if (bloodEf) {
				// DontRequireReceiver lets a target that has no ApplyMeleeDamage method ignore the
				// hit without an error.
				other.SendMessage ("ApplyMeleeDamage", Damage, SendMessageOptions.DontRequireReceiver);

				// The effect pool hands back an inactive instance, or adds a new one when all are
				// busy, so a result is always returned.
				GameObject meleeEffect = BloodeffectPoolScript.GetPooledObject ();
				meleeEffect.transform.position = effectPlace.position;
				meleeEffect.transform.rotation = effectPlace.rotation;
				meleeEffect.SetActive (true);
				if (BloodAudioFx != null) {
					audioMana.PlayFx (BloodsoundTicket);
				}
			}
		}else if (other.CompareTag ("Tvoros")) {
			// Heavy decides which of the two damage messages the target receives; the same Damage
			// value goes with both.
			if (Heavy) {
				other.SendMessage ("TakeDamageTvoros", Damage, SendMessageOptions.DontRequireReceiver);
			} else {
				other.SendMessage ("TakeDamageTvorosNoAnim", Damage, SendMessageOptions.DontRequireReceiver);
			}

			// A "Tvoros" hit always shows the wood effect and plays the wood clip; woodEf does not
			// gate this branch.
			GameObject meleeEffect = WoodeffectPoolScript.GetPooledObject ();
			meleeEffect.transform.position = effectPlace.position;
			meleeEffect.transform.rotation = effectPlace.rotation;
			meleeEffect.SetActive (true);
			if (WoodAudioFx != null) {
				audioMana.PlayFx (WoodsoundTicket);
			}
		}else if (other.CompareTag ("Wood")) {
			if (woodEf) {
				GameObject meleeEffect = WoodeffectPoolScript.GetPooledObject ();
				meleeEffect.transform.position = effectPlace.position;
				meleeEffect.transform.rotation = effectPlace.rotation;
				meleeEffect.SetActive (true);
				if (WoodAudioFx != null) {
					audioMana.PlayFx (WoodsoundTicket);
				}
			}
		}else if (other.CompareTag ("Sienas")) {
			if (sienasEf) {
				GameObject meleeEffect = SienaseffectPoolScript.GetPooledObject ();
				meleeEffect.transform.position = effectPlace.position;
				meleeEffect.transform.rotation = effectPlace.rotation;
				meleeEffect.SetActive (true);
				if (SienasAudioFx != null) {
					audioMana.PlayFx (SienassoundTicket);
				}
			}
		}else if (other.CompareTag ("Metal")) {
			if (metalEf) {
				GameObject meleeEffect = MetaleffectPoolScript.GetPooledObject ();
				meleeEffect.transform.position = effectPlace.position;
				meleeEffect.transform.rotation = effectPlace.rotation;
				meleeEffect.SetActive (true);
				if (MetalAudioFx != null) {
					audioMana.PlayFx (MetalsoundTicket);
				}
			}
		}
	}
		
	/// <summary>
	/// Copies only the world position of newPos; rotation and parent stay as they are.
	/// </summary>
	public void SetPosition(Transform newPos){
		transform.position = newPos.position;
	}
	/// <summary>
	/// The new value is used from the next trigger contact on.
	/// </summary>
	public void SetDamage(float damage){
		Damage = damage;
	}
}
