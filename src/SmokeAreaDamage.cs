/*
 * Deals gas damage to the player inside an exploder's smoke by pulsing its collider, started from
 * OnEnable.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SmokeAreaDamage : MonoBehaviour {

    void OnEnable()
    {
        StartCoroutine(OnOffCollider());
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            // DontRequireReceiver keeps Unity from logging an error when no script on the player
            // handles TakeGasDamage.
            other.SendMessage("TakeGasDamage", EnemyData.exploderGasDamage, SendMessageOptions.DontRequireReceiver);
        }
    }

	IEnumerator OnOffCollider()
    {
        // Five cycles of a 0.75 s wait then 0.25 s with the collider on span 5 seconds; each
        // re-enable lets a player already inside be hit again, and the collider ends disabled.
        yield return new WaitForSeconds(0.75f);
        GetComponent<Collider>().enabled = true;

        yield return new WaitForSeconds(0.25f);
        GetComponent<Collider>().enabled = false;

        yield return new WaitForSeconds(0.75f);
        GetComponent<Collider>().enabled = true;

        yield return new WaitForSeconds(0.25f);
        GetComponent<Collider>().enabled = false;

        yield return new WaitForSeconds(0.75f);
        GetComponent<Collider>().enabled = true;

        yield return new WaitForSeconds(0.25f);
        GetComponent<Collider>().enabled = false;

        yield return new WaitForSeconds(0.75f);
        GetComponent<Collider>().enabled = true;

        yield return new WaitForSeconds(0.25f);
        GetComponent<Collider>().enabled = false;

        yield return new WaitForSeconds(0.75f);
        GetComponent<Collider>().enabled = true;

        yield return new WaitForSeconds(0.25f);
        GetComponent<Collider>().enabled = false;
	}
}
