/*
 * Sets off the exploder's contact explosion when it collides with the player or a Tvoros object,
 * the latter also taking fence damage; dead prevents repeats.
 */
using UnityEngine;

public class ExploderTrigger : MonoBehaviour {

    ExploderAI AI;

    void Start()
    {
        AI = GetComponent<ExploderAI>();
    }

    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            if (!AI.dead)
            {
                AI.Kaboom();
            }
        }

        else if(other.gameObject.CompareTag("Tvoros"))
        {
            if (!AI.dead)
            {
                AI.Kaboom();
                other.gameObject.SendMessage("TakeDamageTvoros", EnemyData.exploderDamageToFence);
            }
        }
    }
}
