/*
 * Explosive that goes off timer seconds after Awake when Granade is set, or when an Enemy-tagged
 * collider enters its trigger. Explode spawns Effect for effecttime seconds, shakes the main
 * camera scaled by the player's distance, may send TakeDamage to the player, and destroys the
 * object.
 */
using UnityEngine;

public class ExplosivesTriggerMano : MonoBehaviour {
	public GameObject Effect;
	public float effecttime;
	public bool Granade;
	public float timer;
	public float damage = 100;
	public float radius = 2.5F;

	Transform player;
	float distance;
	Thinksquirrel.Utilities.CameraShake Shake;
	
	void Awake () {
		Shake = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Thinksquirrel.Utilities.CameraShake>();
		player = GameObject.FindWithTag("Player").GetComponent<Transform>();
		if(Granade == true){
			// The fuse starts in Awake rather than OnEnable, so it runs once per instance.
			Invoke("Explode", timer);
		}
	}
	
	void OnTriggerEnter(Collider coll){
		if(coll.gameObject.tag == "Enemy"){
			Explode();
		}
	}
	
	
	void Explode(){
		GameObject bombexpl = Instantiate(Effect, transform.position, Quaternion.Euler(90, 0 , 0)); 
		Destroy(bombexpl, effecttime);
		AreaDamageEnemies ();
		Destroy(gameObject);   
	}
	
	void AreaDamageEnemies () {
		Collider[] hitColliders = Physics.OverlapSphere (transform.position,radius);
		foreach (Collider col in hitColliders) {
		}
		ShakeShakeShake ();
	}
	
	void ShakeShakeShake(){
		distance = Vector3.Distance(player.position, this.transform.position);
		// At 5 units intensity is 0.5, which gives one shake and sends 100 * 0.5 / 2.5 = 20 damage
		// to the player.
		float intensity = 1-Mathf.Clamp01(distance/10);
		if(intensity != 0){
			Shake.shakeAmount = new Vector3(intensity, intensity, intensity);															
			Shake.rotationAmount = new Vector3(intensity, intensity, intensity);										
			if(intensity >= 0.6f){																						
				Shake.numberOfShakes = 2;																				
			}																											
			else{																										
				Shake.numberOfShakes = 1;																				
			}																											
			if(intensity >= 0.5f){																						
				player.SendMessage("TakeDamage", damage * intensity/2.5f, SendMessageOptions.DontRequireReceiver); 
			}																											
			Shake.Shake();																								
		}
		gameObject.SetActive(false);
	}
}
