/*
 * Drives a suicide enemy that chases the player and explodes: OnEnable resets it and starts a
 * coroutine that re-aims the NavMeshAgent at the player every updateRate seconds until dead is
 * set. Kaboom, started on contact, plays the inflation sound and animation and explodes after
 * effectTime; InstantKaboom, used when damage kills it, explodes at once. Both explosions spawn
 * the effect, shake the camera, may damage the player by distance, and deactivate the object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using Thinksquirrel.Utilities;
using MovementEffects;

public class ExploderAI : MonoBehaviour {

    public bool dead;

    [Header("- Inflation Sound -")]
    public AudioClip inflation;
    AudioSource audioSource;

    AudioMana audioMana;

    private NavMeshAgent navMash;
    public EnemyHealthMana enemyHealthMana;

    [Header("- Update Rate -")]
    public float updateRate = 0.5f;

    private Transform Player;

    [Header("- Stats -")]
    public float effectTime = 0.5f;
    public Transform explosionPrefab;

    CameraShake Shake;
    float distance;
    IEnumerator<float> mainUpdate;

    void Awake()
    {
        navMash = gameObject.GetComponent<NavMeshAgent>();
        Player = GameObject.FindWithTag("Player").GetComponent<Transform>();
        Shake = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<CameraShake>();

        audioMana = GameObject.FindGameObjectWithTag("AudioFX").GetComponent<AudioMana>();
        audioSource = gameObject.GetComponent<AudioSource>();

        // The object deactivates itself right after caching references, so it stays idle until
        // something enables it and OnEnable starts the chase.
        gameObject.SetActive(false);
    }

    void Start()
    {
        GetComponent<Animation>()["Exploder Run"].speed = 1.5f;
    }

    void OnEnable()
    {
        transform.localScale = new Vector3(1,1,1);
        dead = false;
        navMash.enabled = true;

        // The loop exits once dead is set, and a disable ends it, so each enable starts exactly
        // one chase loop.
        mainUpdate = Timing.RunCoroutine(_MainUpdate());
        GetComponent<Animation>().Play("Exploder Run");
    }

    void OnDisable()
    {
        Timing.KillCoroutines(mainUpdate);
    }

    IEnumerator<float> _MainUpdate()
    {
        while (!dead)
        {
            yield return Timing.WaitForSeconds(updateRate);

            if (!dead)
            {
                navMash.isStopped = false;
                navMash.SetDestination(Player.position);
            }
        }
    }

    public void Kaboom()
    {
        dead = true;
        // Disabling the agent stops movement during the inflation; OnEnable turns it back on for
        // the next life.
        navMash.enabled = false;

        audioSource.PlayOneShot(inflation);
        GetComponent<Animation>().CrossFade("Exploder Explode", 0.3f, PlayMode.StopSameLayer);
        Invoke("KaboomEffect", effectTime); // Explosion Effect
    }

    public void InstantKaboom() // For Death
    {
        // Cancels a pending KaboomEffect, so a contact explosion already under way does not fire a
        // second time.
        CancelInvoke();
        dead = true;
        navMash.enabled = false;
        InstantKaboomEffect();
    }

    void InstantKaboomEffect()
    {
        Instantiate(explosionPrefab, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z), Quaternion.Euler(270,0,0)); // New Effect
        ShakeShakeShake(); // Shake

        gameObject.SetActive(false);
    }

    void KaboomEffect()
    {
        Instantiate(explosionPrefab, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z), Quaternion.Euler(270,0,0)); // New Effect
        ShakeShakeShake(); // Shake

        // Only the contact explosion drops rewards here; a damage kill gets them from
        // EnemyHealthMana instead.
        enemyHealthMana.Reward();
        gameObject.SetActive(false);
    }

    void ShakeShakeShake() // Do explosive shake
    {
        distance = Vector3.Distance(Player.position, transform.position);

        // Sound plays within 15 units but shaking only within 10: intensity is 1 - distance / 10
        // clamped, so at 4 units it is 0.6 and gives two shakes, and from 10 units on it is 0 and
        // nothing shakes.
        if (distance < 15) // Play Audio
        {
            audioMana.PlayFxV(14, 1f);
        }

        float intensity = 1 - Mathf.Clamp01(distance / 10.0f);

        if (intensity != 0)
        {
            Shake.shakeAmount = new Vector3(intensity, intensity, intensity);
            Shake.rotationAmount = new Vector3(intensity, intensity, intensity);

            if (intensity >= 0.6f)
            {
                Shake.numberOfShakes = 2;
            }
            else
            {
                Shake.numberOfShakes = 1;
            }

            // Damage only within 5 units. For example, at distance 2, intensity is 0.8 and the player
            // takes exploderDamageToPlayer * 0.32.
            if (intensity >= 0.5f)
            {
                Player.SendMessage("TakeExplosionDamage", EnemyData.exploderDamageToPlayer * intensity / 2.5f, SendMessageOptions.DontRequireReceiver);
            }
            Shake.Shake();
        }
    }
}
