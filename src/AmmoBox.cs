/*
 * Refills the weapon's ammo roughly once per second while a Player-tagged collider stays inside
 * this trigger.
 */
using UnityEngine;

public class AmmoBox : MonoBehaviour {

    public WeaponMainScript WeaponMainScript;
    private float timer;

    void OnTriggerStay(Collider other)
    {
        if (other.tag == "Player")
        {
            // The timer is reset only after a refill, so time spent on an earlier visit carries
            // over.
            timer += Time.deltaTime;
            if (timer > 1)
            {
                WeaponMainScript.ReAmmo();
                timer = 0;
            }

        }
       
    }

}
