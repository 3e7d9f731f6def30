/*
 * Applies a melee hit when this trigger touches something, and the other collider's tag decides
 * what happens: enemies and "Tvoros" objects get a damage message, "Wood", "Sienas" and "Metal"
 * surfaces only get effects, and plant-tagged objects take damage when HarmPlant is set. For each
 * surface, a pooled particle effect is placed at effectPlace if that surface's show flag is on. A
 * sound also plays through the shared AudioMana under a 0.3 s cooldown. Awake must find AudioMana
 * before Start registers the clips and stores their tickets.
 */
using UnityEngine;

public class MeleeDamage : MonoBehaviour {

	[Header("- Damage -")]
	public bool fists;
	public float Damage;
	public bool Heavy;
	public bool HarmPlant;
	
	[Header("- Audio -")]
	public AudioClip BloodAudioFx;
	public AudioClip WoodAudioFx;
	public AudioClip SienasAudioFx;
	public AudioClip MetalAudioFx;
	
	/// <summary>
	/// Per-sound cooldown flags: each is set when its sound plays and cleared by the matching
	/// CoolDown method 0.3 s later, so one surface sounds at most once per 0.3 s. The Sienas sound
	/// uses the hay flag and ticket.
	/// </summary>
	private bool bloodsoundplaying;
	private bool woodsoundplaying;
	private bool haysoundplaying;
	private bool metalsoundplaying;
	private AudioMana audioMana;
	/// <summary>
	/// A ticket stays 0 when its clip is left null; playback checks the clip, not the ticket,
	/// before using it.
	/// </summary>
	private int BloodsoundTicket;
	private int WoodsoundTicket;
	private int haysoundTicket;
	private int MetalsoundTicket;
	
	[Header("- Effects -")]
	public Transform effectPlace;
	public MeleeEffectPool BloodeffectPoolScript;
	public MeleeEffectPool WoodeffectPoolScript;
	public MeleeEffectPool SienaseffectPoolScript;
	public MeleeEffectPool MetaleffectPoolScript;
	
	[Header("- Effects to show -")]
	public bool bloodEf = true;
	public bool woodEf = true;
	public bool sienasEf = true;
	public bool metalEf = true;
	

	void Awake(){
		audioMana = GameObject.FindWithTag("AudioFX").GetComponent<AudioMana>();
	}	
	
	void Start () {
		if(BloodAudioFx != null){
			BloodsoundTicket = audioMana.AddToFXList( BloodAudioFx );
		}
		if(WoodAudioFx != null){
			WoodsoundTicket = audioMana.AddToFXList( WoodAudioFx );
		}
		if(SienasAudioFx != null){
			haysoundTicket = audioMana.AddToFXList( SienasAudioFx );
		}
		if(MetalAudioFx != null){
			MetalsoundTicket = audioMana.AddToFXList( MetalAudioFx );
		}
	}
	
	/// <summary>
	/// Messages use DontRequireReceiver, so a target without the method is skipped silently. Tags
	/// are tested in order and only the first match acts.
	/// </summary>
	void OnTriggerEnter(Collider other){
		if(other.CompareTag("Enemy")){
			// bloodEf only controls the particle effect; the damage message and the sound happen
			// either way.
			if(bloodEf==true){	

				if(fists==true){
					other.SendMessage("ApplyFistsDamage", Damage, SendMessageOptions.DontRequireReceiver);
				}else{
					other.SendMessage("ApplyMeleeDamage", Damage, SendMessageOptions.DontRequireReceiver);
				}

			GameObject particleEffect = BloodeffectPoolScript.GetPooledObject();
			particleEffect.transform.position = effectPlace.position;
			particleEffect.transform.rotation = effectPlace.rotation;
			particleEffect.SetActive(true);
			
				if(BloodAudioFx != null && bloodsoundplaying == false ){
					bloodsoundplaying = true;
					Invoke("BloodSoundCoolDown",0.3f);
					// Volumes differ per surface: blood plays at 1, wood at 0.5, metal at 0.75,
					// and Sienas goes through PlayFx without a volume.
					audioMana.PlayFxV(BloodsoundTicket, 1f);
				}
				
				
			}else{
				
				if(fists==true){
					other.SendMessage("ApplyFistsDamage", Damage, SendMessageOptions.DontRequireReceiver);
				}else{
					other.SendMessage("ApplyMeleeDamage", Damage, SendMessageOptions.DontRequireReceiver);
				}

				if(BloodAudioFx != null && bloodsoundplaying == false ){
					bloodsoundplaying = true;
					Invoke("BloodSoundCoolDown",0.3f);
					audioMana.PlayFxV(BloodsoundTicket, 1f);
				}
			}
		}else if(other.CompareTag("Tvoros")){
			if(woodEf==true){
				// Heavy picks the animated damage message over the NoAnim one; the damage value is
				// the same.
				if(Heavy==true){
					other.SendMessage("TakeDamageTvoros", Damage, SendMessageOptions.DontRequireReceiver);
				}else{
					other.SendMessage("TakeDamageTvorosNoAnim", Damage, SendMessageOptions.DontRequireReceiver);
				}
			GameObject particleEffect = WoodeffectPoolScript.GetPooledObject();
			particleEffect.transform.position = effectPlace.position;
			particleEffect.transform.rotation = effectPlace.rotation;
			particleEffect.SetActive(true);
				
				if(WoodAudioFx != null && woodsoundplaying == false){
					woodsoundplaying = true;
					Invoke("WoodSoundCoolDown",0.3f);
					audioMana.PlayFxV(WoodsoundTicket, 0.5f);
				}
			}else{
				if(Heavy==true){
					other.SendMessage("TakeDamageTvoros", Damage, SendMessageOptions.DontRequireReceiver);
				}else{
					other.SendMessage("TakeDamageTvorosNoAnim", Damage, SendMessageOptions.DontRequireReceiver);
				}
				
				if(WoodAudioFx != null && woodsoundplaying == false){
					woodsoundplaying = true;
					Invoke("WoodSoundCoolDown",0.3f);
					audioMana.PlayFxV(WoodsoundTicket, 0.5f);
				}
			}
		}else if(other.CompareTag("Wood")){
			// Wood gets no damage message, only the effect and sound, and only when woodEf is on.
			if(woodEf==true){
			GameObject particleEffect = WoodeffectPoolScript.GetPooledObject();
			particleEffect.transform.position = effectPlace.position;
			particleEffect.transform.rotation = effectPlace.rotation;
			particleEffect.SetActive(true);
				
				if(WoodAudioFx != null && woodsoundplaying == false){
					woodsoundplaying = true;
					Invoke("WoodSoundCoolDown",0.3f);
					audioMana.PlayFxV(WoodsoundTicket, 0.5f);
				}
			}

		}else if(other.CompareTag("Sienas")){
			if(sienasEf==true){
			GameObject particleEffect = SienaseffectPoolScript.GetPooledObject();
			particleEffect.transform.position = effectPlace.position;
			particleEffect.transform.rotation = effectPlace.rotation;
			particleEffect.SetActive(true);
				
				if(SienasAudioFx != null && haysoundplaying == false){
					haysoundplaying = true;
					Invoke("SienoSoundCoolDown",0.3f);
					audioMana.PlayFx(haysoundTicket);
				}
			}

		}else if(other.CompareTag("Metal")){
			if(metalEf==true){
			GameObject particleEffect = MetaleffectPoolScript.GetPooledObject();
			particleEffect.transform.position = effectPlace.position;
			particleEffect.transform.rotation = effectPlace.rotation;
			particleEffect.SetActive(true);
				
				if(MetalAudioFx != null && metalsoundplaying == false){
					metalsoundplaying = true;
					Invoke("MetalSoundCoolDown",0.3f);
					audioMana.PlayFxV(MetalsoundTicket, 0.75f);
				}				
			}			
		}else if(HarmPlant && (other.CompareTag("ZombieEat") || other.CompareTag("Uzimtas"))){
			// Reached only when no earlier tag matched and HarmPlant is set; plants get damage but
			// no effect or sound.
			other.SendMessage("TakeDamagePlantsW", Damage, SendMessageOptions.DontRequireReceiver);
		}
	}

	public void SetPosition(Transform newPos){
		transform.position = newPos.position;
	}

	public void SetDamage(float damage){
		// Scales by the global melee upgrade factor: SetDamage(20) with meleePower 1.5 stores 30.
		// Any inspector value of Damage is replaced.
		Damage = damage* UpgradesManager.meleePower;
	}
	
	void WoodSoundCoolDown(){
		woodsoundplaying = false;
	}
	
	void MetalSoundCoolDown(){
		metalsoundplaying = false;
	}
	
	void SienoSoundCoolDown(){
		haysoundplaying = false;
	}
	
	void BloodSoundCoolDown(){
		bloodsoundplaying = false;
	}
}
