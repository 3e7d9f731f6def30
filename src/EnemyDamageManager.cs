/*
 * Copies the inspector Damage value into the linked EnemyHurtPlayer's damage field during Awake.
 */
using UnityEngine;

public class EnemyDamageManager : MonoBehaviour {

    public EnemyHurtPlayer script;
    public float Damage;
    
    void Awake () {

        script.damage = Damage;
	}	
}
