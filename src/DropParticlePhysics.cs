/*
 * Pulls the first particle of this drop's particle system toward the object tagged PickUpAttract
 * once it is in magnet range; on contact it credits a reward to the UI's PickUpManager and
 * deactivates the drop. OnEnable arms a timed Disable so an uncollected drop switches itself off.
 */
using UnityEngine;

public class DropParticlePhysics : MonoBehaviour
{
    /// <summary>
    /// Reward flags; Update credits only the first true one, checked in declaration order.
    /// </summary>
    public bool pistolAmmo;
    public bool rifleAmmo;
    public bool shotGunAmmo;
    public bool explosiveAmmo;
    public bool healthPack;
    public bool shield;

    private PickUpManager pickUpManager;
    private ParticleSystem particlesystem;
    private Transform playerPosition;

    public float speed;

	private float time;

	private int maxParticles;
	private ParticleSystem.Particle[] particles;

    private void Awake()
    {
        playerPosition = GameObject.FindGameObjectWithTag("PickUpAttract").transform;
        pickUpManager = GameObject.FindWithTag("UI").GetComponent<PickUpManager>();
        particlesystem = GetComponent<ParticleSystem>();
    }

    private void OnEnable()
    {
		maxParticles = particlesystem.maxParticles;
        // Sized to the system's maximum so GetParticles can copy every live particle; rebuilt on
        // each enable.
        particles = new ParticleSystem.Particle[maxParticles];

        time = 0;

        Invoke("Disable", particlesystem.startLifetime);
    }

    // Update is called once per frame
    private void Update()
    {
		particlesystem.GetParticles(particles);

		time += Time.deltaTime;

		float distance = Vector3.Distance(particles[0].position, playerPosition.position);

        // For the first second after enabling, the particle moves only under the system's own
        // motion; attraction and pickup start after that.
        if (time > 1f)
        {
            if (Mathf.Abs(distance) < 0.5f)
            {
                // A negative remaining lifetime makes the system remove the particle once the
                // buffer is written back.
                particles[0].remainingLifetime = -1f;
                if (pistolAmmo)
                {
                    pickUpManager.ReceivePistolAmmo();
                }
                else if (rifleAmmo)
                {
                    pickUpManager.ReceiveRifleAmmo();
                }
                else if (shotGunAmmo)
                {
                    pickUpManager.ReceiveShotgunAmmo();
                }
                else if (explosiveAmmo)
                {
                    pickUpManager.ReceiveExplosiveAmmo();
                }
                else if (healthPack)
                {
                    pickUpManager.ReceiveHealthPack();
                }
                else if (shield)
                {
                    pickUpManager.ReceiveShield();
                }
                Disable();
            }
            else if (Mathf.Abs(distance) <= UpgradesManager.magnetAttraction)
            {
                // Moves at most speed units per second; for example, speed 6 at 60 frames per
                // second covers 0.1 units a frame.
                particles[0].position = Vector3.MoveTowards(particles[0].position,
                                                            playerPosition.position,
                                                            speed * Time.deltaTime);
            }
        }

		// Without this write-back, the moved or killed particle would stay unchanged in the
		// system.
		particlesystem.SetParticles(particles, maxParticles);
    }

    private void Disable()
    {
        // Clears the timed Disable queued by OnEnable so it is not left pending after an early
        // pickup.
        CancelInvoke();
        gameObject.SetActive(false);
    }
}
