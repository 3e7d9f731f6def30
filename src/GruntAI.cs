using UnityEngine;

/// <summary>
/// The common zombie: a ZombieAI that hits push back a little.
/// </summary>
public class GruntAI : ZombieAI
{
    [Header("- Push -")]
    public float bulletPush = 0.1f;
    public float meleePush = 0.4f;

    /// <summary>
    /// A bullet knocks the grunt a little away from the player.
    /// </summary>
    public void BulletHurtPush()
    {
        Push(bulletPush);
    }

    /// <summary>
    /// Melee and fist hits knock it back further than bullets.
    /// </summary>
    public void MeleeHurt()
    {
        Push(meleePush);
    }

    void Push(float amount)
    {
        if (dead)
        {
            return;
        }

        Vector3 away = transform.position - Player.position;
        away.y = 0f;

        if (away != Vector3.zero)
        {
            transform.position += away.normalized * amount;
        }
    }
}
