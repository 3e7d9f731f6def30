/*
 * Deals plant damage to colliders tagged "Uzimtas" that stay inside this trigger, sending
 * TakeDamagePlants with demage once every interval seconds per collider.
 */
using System.Collections.Generic;
using UnityEngine;

public class EnemyPlantHarm : MonoBehaviour {

    public float timer;
    public int demage = 10;
    public float interval = 1.0f;
    /// <summary>
    /// Entries are never removed, so a collider that leaves and re-enters resumes from its stored
    /// time.
    /// </summary>
    Dictionary<Collider, float> timers = new Dictionary<Collider, float>();

    void OnTriggerStay(Collider other)
    {
        if (other.tag == "Uzimtas")
        {
            // Each "Uzimtas" collider in range keeps its own timer.
            timers.TryGetValue(other, out timer);
            timer += Time.deltaTime;
            timers[other] = timer;
        }

        // Here timer holds the value just stored for this same collider, so each collider is
        // tested against its own elapsed time.
        if (other.tag == "Uzimtas" && timer >= interval)
        {
            other.SendMessage("TakeDamagePlants", demage);
            timer = 0;
            timers[other] = 0;
        }
    }
}
