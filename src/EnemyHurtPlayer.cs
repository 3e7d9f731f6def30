/*
 * On any trigger contact, sends TakeDamage with damage to the other object.
 */
using UnityEngine;

public class EnemyHurtPlayer : MonoBehaviour {

    public float damage;

    void OnTriggerEnter(Collider other)
    {
        other.SendMessage("TakeDamage", damage);
    }
}
