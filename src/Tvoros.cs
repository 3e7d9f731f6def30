using UnityEngine;

/// <summary>
/// One fence piece (tag and layer Tvoros). It blocks enemies until its health runs out, then
/// falls; with the Craftsman upgrade's fence fixer on, a fallen piece is rebuilt after a delay.
/// </summary>
public class Tvoros : MonoBehaviour
{
    [Header("- Health -")]
    public float health = 100f;
    public bool fallen;

    [Header("- Hit Animation -")]
    public Animation hitAnimation;
    public string hitClip = "Fence Hit";

    [Header("- Repair -")]
    public UpgradesManager upgradesManager;
    public float repairDelay = 10f;

    /// <summary>
    /// Heavy hits: grunts, tanks, exploders and heavy melee weapons shake the fence.
    /// </summary>
    public void TakeDamageTvoros(float damage)
    {
        if (fallen)
        {
            return;
        }

        if (hitAnimation != null)
        {
            hitAnimation.Play(hitClip);
        }

        Damage(damage);
    }

    /// <summary>
    /// Light melee hits take health without the animation.
    /// </summary>
    public void TakeDamageTvorosNoAnim(float damage)
    {
        if (fallen)
        {
            return;
        }

        Damage(damage);
    }

    void Damage(float damage)
    {
        health -= damage;

        if (health <= 0)
        {
            fallen = true;

            // Decided when the fence falls. The Invoke still runs while this object is off.
            if (upgradesManager.fenceFixer.activeInHierarchy)
            {
                Invoke("Rebuild", repairDelay);
            }

            gameObject.SetActive(false);
        }
    }

    void Rebuild()
    {
        health = UpgradesManager.repairedFenceHP;
        fallen = false;
        gameObject.SetActive(true);
    }
}
