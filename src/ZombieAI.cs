using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using MovementEffects;

/// <summary>
/// What grunts and tanks share: a walker that goes for the nearest plant, or for the player when
/// the player is close and alive, and swings at what it reaches. Pooled like ExploderAI:
/// deactivated after Awake and reset in OnEnable, and deactivated again some time after death.
/// The defaults are the grunt's.
/// </summary>
public abstract class ZombieAI : MonoBehaviour
{
    public bool dead;
    public bool attackingPlant;
    public bool attackingPlayer;
    public bool isVisible;

    [Header("- Update Rate -")]
    public float updateRate = 0.5f;

    [Header("- Stats -")]
    public float chaseRange = 6f;
    public float attackRange = 1.5f;
    public float attackRate = 1.2f;
    // Time into a swing when the damage sphere is switched on, and how long it stays on.
    public float hitDelay = 0.4f;
    public float hitWindow = 0.1f;
    // Must be longer than EnemyHealthMana's 0.4 s reward delay, so the drops still come out.
    public float deathTime = 1.5f;

    [Header("- Parts -")]
    public Collider damageSphere;
    public Renderer bodyRenderer;
    public EnemyTvorosCheck tvorosCheck;

    [Header("- Animations -")]
    public string runAnim = "Grunt Run";
    public string attackAnim = "Grunt Attack";
    public string hurtAnim = "Grunt Hurt";
    public string deathAnim = "Grunt Death";

    private NavMeshAgent navMash;
    private Animation anim;
    private EnemyHealthMana enemyHealthMana;
    private PlantTransforms plantTransforms;
    protected Transform Player;

    bool playerDead;
    Transform target;
    float nextSwing;
    // Each enable starts a new loop; an older loop still waiting sees the number change and ends.
    int loopNumber;

    void Awake()
    {
        navMash = gameObject.GetComponent<NavMeshAgent>();
        anim = GetComponent<Animation>();
        enemyHealthMana = GetComponent<EnemyHealthMana>();
        Player = GameObject.FindWithTag("Player").GetComponent<Transform>();
        plantTransforms = GameObject.FindWithTag("CountingThings").GetComponent<PlantTransforms>();

        // Starts inactive so it only runs once the spawner enables it; the references above are
        // cached first because OnEnable needs them.
        gameObject.SetActive(false);
    }

    void OnEnable()
    {
        dead = false;
        attackingPlant = false;
        attackingPlayer = false;
        playerDead = PlayerHealth.isDead;
        target = null;
        nextSwing = 0f;

        navMash.enabled = true;
        navMash.isStopped = false;
        damageSphere.enabled = false;

        loopNumber++;
        Timing.RunCoroutine(_MainUpdate(loopNumber));
        anim.Play(runAnim);
    }

    void Update()
    {
        isVisible = bodyRenderer.isVisible;

        // The walk is checked every frame, between the slower decisions, so it halts at the edge
        // of reach or at a fence instead of passing into or through it.
        if (!dead && target != null && !navMash.isStopped)
        {
            if (Vector3.Distance(transform.position, target.position) <= attackRange || (tvorosCheck != null && tvorosCheck.faceing))
            {
                navMash.isStopped = true;
            }
        }
    }

    IEnumerator<float> _MainUpdate(int number)
    {
        // Ends on death, on a newer enable, or once the object is off or destroyed (these loops are
        // not tied to the object).
        while (!dead && number == loopNumber && this != null && gameObject.activeInHierarchy)
        {
            Think();
            yield return Timing.WaitForSeconds(updateRate);
        }
    }

    /// <summary>
    /// One decision: pick the target, then walk to it, or stop and swing when it is in reach. A
    /// fence in the way (EnemyTvorosCheck) stops the walk, and the swings land on the fence.
    /// </summary>
    void Think()
    {
        target = null;
        bool targetIsPlayer = false;

        if (!playerDead && Vector3.Distance(transform.position, Player.position) < chaseRange)
        {
            target = Player;
            targetIsPlayer = true;
        }
        else
        {
            target = plantTransforms.NearestPlant(transform.position);
        }

        if (target == null)
        {
            // Nothing left to go for: no plant, and the player is dead or away.
            attackingPlant = false;
            attackingPlayer = false;
            navMash.isStopped = true;
            return;
        }

        bool inReach = Vector3.Distance(transform.position, target.position) <= attackRange;
        bool blocked = !inReach && tvorosCheck != null && tvorosCheck.faceing;

        if (inReach || blocked)
        {
            navMash.isStopped = true;

            attackingPlayer = inReach && targetIsPlayer;
            attackingPlant = inReach && !targetIsPlayer;

            if (inReach)
            {
                transform.LookAt(new Vector3(target.position.x, transform.position.y, target.position.z));
            }

            if (Time.time >= nextSwing)
            {
                nextSwing = Time.time + attackRate;
                Timing.RunCoroutine(_Swing(loopNumber));
            }
        }
        else
        {
            attackingPlant = false;
            attackingPlayer = false;

            navMash.isStopped = false;
            navMash.SetDestination(target.position);

            if (!anim.IsPlaying(runAnim) && !anim.IsPlaying(hurtAnim))
            {
                anim.CrossFade(runAnim, 0.2f);
            }
        }
    }

    /// <summary>
    /// The damage sphere is off between swings and on only for a short window in each, so its
    /// trigger enters once and each swing lands at most one hit.
    /// </summary>
    IEnumerator<float> _Swing(int number)
    {
        damageSphere.enabled = false;
        anim.CrossFade(attackAnim, 0.1f);

        if (attackingPlant)
        {
            enemyHealthMana.PlayEatingAudioFx();
        }

        yield return Timing.WaitForSeconds(hitDelay);

        if (dead || number != loopNumber || this == null)
        {
            yield break;
        }

        damageSphere.enabled = true;

        yield return Timing.WaitForSeconds(hitWindow);

        if (number == loopNumber && this != null)
        {
            damageSphere.enabled = false;
        }
    }

    public void Hurt()
    {
        if (dead)
        {
            return;
        }
        anim.CrossFade(hurtAnim, 0.1f);
    }

    /// <summary>
    /// Stops everything and plays the death animation. The object is switched off after
    /// deathTime, once the rewards have come out, which returns it to the pool.
    /// </summary>
    public void Death()
    {
        dead = true;
        attackingPlant = false;
        attackingPlayer = false;
        damageSphere.enabled = false;
        navMash.enabled = false;

        anim.CrossFade(deathAnim, 0.1f);
        Invoke("Disable", deathTime);
    }

    void Disable()
    {
        gameObject.SetActive(false);
    }

    void PlayerDied()
    {
        playerDead = true;
    }

    void PlayerRevived()
    {
        playerDead = false;
    }
}
