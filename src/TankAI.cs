/// <summary>
/// The slow, heavy zombie: a ZombieAI with longer reach and slower swings, that hits do not push.
/// </summary>
public class TankAI : ZombieAI
{
    TankAI()
    {
        chaseRange = 5f;
        attackRange = 2f;
        attackRate = 2f;
        hitDelay = 0.8f;
        // Must be longer than EnemyHealthMana's 1.4 s reward delay, so the drops still come out.
        deathTime = 2.5f;

        runAnim = "Tank Run";
        attackAnim = "Tank Attack";
        hurtAnim = "Tank Hurt";
        deathAnim = "Tank Death";
    }
}
