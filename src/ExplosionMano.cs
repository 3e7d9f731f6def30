/*
 * Explosive that, once set off, spawns explosionPrefab, plays audioClip and damages each collider
 * within radius that carries EnemyHealthMana, scaled by distance. It then shakes the main camera,
 * may hurt the player, and deactivates itself. Explode is the one entry point and leads through
 * AreaDamage to ShakeShakeShake, which ends with SetActive(false).
 */
using UnityEngine;

public class ExplosionMano : MonoBehaviour {
	[Header("- Explosion -")]
	public Transform explosionPrefab;
	[Header("- Granade -")]
	public bool Granade;
	public float timer;
	[Header("- Collider Mine -")]
	public bool colMine;
	[Header("- Damage -")]
	public float damage = 250;
	public float radius = 2.5F;
	[Header("- Audio -")]
	public AudioClip audioClip;

	Transform player;
	Thinksquirrel.Utilities.CameraShake Shake;
	float distance;
	bool firstEnabled;

	void Awake(){
		Shake = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Thinksquirrel.Utilities.CameraShake>();
		player = GameObject.FindWithTag("Player").GetComponent<Transform>();
		// Awake runs once per object, so bombPower scales damage only once.
		damage = damage * UpgradesManager.bombPower;
	}

	void OnEnable(){
		// firstEnabled skips the fuse on the first OnEnable, which follows Awake, so a grenade's
		// timer starts only on later enables.
		if(firstEnabled && Granade == true){
			Invoke("Explode", timer);
		}
		firstEnabled = true;
	}

	void OnCollisionEnter (Collision coll) {
		if(Granade == false && colMine == false){
			if(coll.gameObject.tag == "Enemy" || coll.gameObject.tag == "Player"){
				Explode();
			}
		}
	}
	
	void OnTriggerEnter(Collider coll){
		if(coll.gameObject.tag == "Bullet"){
			Explode();
		}
		else if(colMine == true){
			if(coll.gameObject.tag == "Enemy"){
				Explode();
			}
		}
	}
	
	public void Explode(){
		Instantiate(explosionPrefab, new Vector3(this.gameObject.transform.position.x, this.transform.position.y + 0, this.gameObject.transform.position.z), Quaternion.Euler(90, 0, 0));
		if (audioClip != null) {
			AudioSource.PlayClipAtPoint(audioClip, this.gameObject.transform.position, 10f);
		}
		// Cancels a pending fuse so a grenade set off early does not explode again when its timer
		// fires.
		CancelInvoke();
		AreaDamage ();
		
	}
	
	void AreaDamage () {
		Collider[] hitColliders = Physics.OverlapSphere (transform.position,radius);
		foreach (Collider col in hitColliders) {
			EnemyHealthMana enemyHealth = col.GetComponent<EnemyHealthMana> () ;
			if (enemyHealth != null) {
				float distance = Vector3.Distance(this.transform.position, enemyHealth.transform.position);
				// Damage falls linearly to 0 at radius. With radius 2.5 and damage 300, an enemy 1
				// unit away takes (1 - 0.4) * 300 = 180.
				float finalDmg = 1-Mathf.Clamp01(distance/radius);
				finalDmg *= damage;
				enemyHealth.ApplyBombDamage(finalDmg);
			}

		}
		ShakeShakeShake ();
	}
	
	void ShakeShakeShake(){
		distance = Vector3.Distance(player.position, this.transform.position);

		// At 4 units intensity is 0.6, which gives two shakes. Being at least 0.5, it also sends
		// 300 * 0.6 / 2.5 = 72 damage to the player.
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
				player.SendMessage("TakeExplosionDamage", damage * intensity/2.5f, SendMessageOptions.DontRequireReceiver); 
			}																											
			Shake.Shake();																								
		}
		gameObject.SetActive(false);
	}
}
