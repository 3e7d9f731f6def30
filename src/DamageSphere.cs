/*
 * Deals an enemy's melee damage: a trigger collider on or under a grunt or tank sends a damage
 * message to whatever it touches, picking the amount from EnemyData by the target's tag and the
 * owner's type. Awake finds the owning AI on this object or its parents, and OnTriggerEnter reads
 * that AI's dead and attacking flags to decide whether a hit counts.
 */
using UnityEngine;

public class DamageSphere : MonoBehaviour {

    public bool Grunt;
    public bool Tank;

    private TankAI AI;
    private GruntAI gruntAI;

    void Awake()
    {
        // Only one AI reference is filled: Tank looks up TankAI, and every other setup, Grunt or
        // neither flag, looks up GruntAI.
        if (Tank)
        {
            AI = gameObject.GetComponentInParent<TankAI>();
            
        }
        else
        {
            gruntAI = gameObject.GetComponentInParent<GruntAI>();
        }
    }

    void OnTriggerEnter(Collider other)
    {
        // A dead owner deals no damage. With neither flag set, the GruntAI found in Awake is the
        // one checked before the error print below.
        if (Tank)
        {
            if(AI.dead)
            {
                return;
            }
        }

        else if (gruntAI.dead)
        {
            return;
        }

        if (Grunt)
        {
            // SendMessage calls TakeDamageTvoros on every script of the touched object; without
            // DontRequireReceiver, Unity logs an error if none of them has that method.
            if (other.CompareTag("Tvoros"))
            {
                if (!gruntAI.attackingPlant)
                {
                    if (gruntAI.isVisible)
                    {
                        other.SendMessage("TakeDamageTvoros", EnemyData.gruntDamageToFence);
                    }
                    else
                    {
                        other.SendMessage("TakeDamageTvoros", EnemyData.gruntDamageToFence);
                    }
                }
            }

            else if (other.CompareTag("Player"))
            {
                // Touching the player does nothing unless the grunt is in its attacking state.
                if (gruntAI.attackingPlayer)
                {
                    other.SendMessage("TakeDamage", EnemyData.gruntDamageToPlayer);
                }
            }

            else if (other.CompareTag("Uzimtas"))
            {
                // Objects tagged Uzimtas and ZombieEat both take the same plant damage through
                // TakeDamagePlants.
                if (gruntAI.isVisible)
                {
                    other.SendMessage("TakeDamagePlants", EnemyData.gruntDamageToPlant);
                }
                else
                {
                    other.SendMessage("TakeDamagePlants", EnemyData.gruntDamageToPlant);
                }
            }

            else if (other.CompareTag("ZombieEat"))
            {
                if (gruntAI.isVisible)
                {
                    other.SendMessage("TakeDamagePlants", EnemyData.gruntDamageToPlant);
                }
                else
                {
                    other.SendMessage("TakeDamagePlants", EnemyData.gruntDamageToPlant);
                }
            }
        }
        else if (Tank)
        {
            // The tank branch follows the grunt rules, using TankAI's flags and the tank damage
            // values from EnemyData.
            if (other.CompareTag("Tvoros"))
            {
                if (!AI.attackingPlant)
                {
                    if (AI.isVisible)
                    {
                        other.SendMessage("TakeDamageTvoros", EnemyData.tankDamageToFence);
                    }
                    else
                    {
                        other.SendMessage("TakeDamageTvoros", EnemyData.tankDamageToFence);
                    }
                }
            }

            else if (other.CompareTag("Player"))
            {
                if (AI.attackingPlayer)
                {
                    other.SendMessage("TakeDamage", EnemyData.tankDamageToPlayer);
                }
            }

            else if (other.CompareTag("Uzimtas"))
            {
                if (AI.isVisible)
                {
                    other.SendMessage("TakeDamagePlants", EnemyData.tankDamageToPlant);
                }
                else
                {
                    other.SendMessage("TakeDamagePlants", EnemyData.tankDamageToPlant);
                }
            }

            else if (other.CompareTag("ZombieEat"))
            {
                if (AI.isVisible)
                {
                    other.SendMessage("TakeDamagePlants", EnemyData.tankDamageToPlant);
                }
                else
                {
                    other.SendMessage("TakeDamagePlants", EnemyData.tankDamageToPlant);
                }
            }
        }

        else
        {
            // Reached only when Grunt and Tank are both false, and no damage is sent.
            print("Error - DamageSphere.cs - not marked bool");
        }
    }
}
