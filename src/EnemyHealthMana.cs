/*
 * Holds one enemy's health and handles it from being hit to being killed: the four Apply*Damage
 * entry points lower health, update the slider and trigger hurt reactions on the matching AI. Once
 * health reaches zero, they mark the enemy dead, call its AI's death routine, count the kill with
 * GameManager and drop rewards. OnEnable rerolls every per-life value (health, teeth, fangs, drop
 * chances) each time the object is enabled, and the dead flag it clears keeps death handling to
 * once per life. Drops are emitted at particlePos from particle systems handed out by
 * PickUpManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemyHealthMana : MonoBehaviour
{
    [Header("- Health -")]
    public float health;
    public Slider healthSlider;
    public GameObject healthBar;
    public bool dead;

    [Header("- Reward For Kill -")]
    public Transform particlePos;
    /// <summary>
    /// teethMin and teethMax bound the teeth roll; teeths decides only whether teeth drop at all,
    /// while the emitted count is rolled again at drop time.
    /// </summary>
    int teethMax, teethMin, fangs, teeths;
    float ammoChance;
    bool dropAmmo;
    float healthPackChance;
    bool dropHealth;
    float shieldChance;
    bool dropShield;

    [Header("- Audio -")]
    public AudioClip[] HurtAudioFx;
    public AudioClip[] EatingAudioFx;
    public AudioClip AttackAudioFx;
    

    [Header("- Sick Particle -")]
    public GameObject sickParticle;

    bool hurtsoundplaying, eatingoundplaying, attacksoundplaying, walkingsoundplaying;

    AudioSource audioSource;

    /// <summary>
    /// Index of the next hurt clip; it starts at a random clip in Awake and then cycles through the
    /// array.
    /// </summary>
    int hurtaudioInt;
    int eataudioInt;

    //Component Ref
    TankAI tankAI;
    GruntAI gruntAI;
    ExploderAI exploderAI;
    PickUpManager pickUp;
    InGameStarManager inGameStarManager;
    GameManager gameManager;

    public bool Grunt, Tank, Exploder;

    void Awake()
    {
        // Tank and Grunt take their own AI; any other setup, Exploder flag or not, takes
        // ExploderAI, which is the one the death branches below fall back to.
        if (Tank)
        {
            tankAI = GetComponent<TankAI>();
        }

        else if (Grunt)
        {
            gruntAI = GetComponent<GruntAI>();
        }

        else
        {
            exploderAI = GetComponent<ExploderAI>();
        }

        pickUp = GameObject.FindWithTag("UI").GetComponent<PickUpManager>();
        audioSource = GetComponent<AudioSource>();
        // HurtAudioFx needs at least one clip, since PlayHurtAudioFX indexes it on every hit.
        hurtaudioInt = Random.Range(0, HurtAudioFx.Length);
        inGameStarManager = GameObject.FindWithTag("StarManager").GetComponent<InGameStarManager>();
        gameManager = GameObject.FindWithTag("GameManager").GetComponent<GameManager>();
    }

    void OnEnable()
    {
        if (Grunt)
        { 
            health = EnemyData.gruntHealth;
            teethMin = EnemyData.gruntTeeth;
            teethMax = teethMin + 2;

            // Integer Random.Range excludes the upper bound, so 0..99 gives a 1 in 100 chance of
            // one fang; the tank's 0..49 below makes it 1 in 50.
            int chanceFang = Random.Range(0, 100);

            if (chanceFang == 1)
            {
                fangs = 1;
            }
            else
            {
                fangs = 0;
            }

            int chance;
            // Sick roll: 0..100 is 101 values, so with gruntSickPercent 20 the rolls 0 to 19 pass.
            // A sick enemy shows the particle and gets 50% more health, e.g. 100 becomes 150.
            chance = Random.Range(0, 101);
            if (chance < EnemyData.gruntSickPercent)
            {
                sickParticle.SetActive(true);
                health = health + health * 0.5f;
            }
        }

        else if (Tank)
        {
            health = EnemyData.tankHealth;
            teethMin = EnemyData.tankTeeth;
            teethMax = teethMin + 2;

            int chanceFang = Random.Range(0, 50);

            if (chanceFang == 1)
            {
                fangs = 1;
            }
            else
            {
                fangs = 0;
            }

            int chance;
            chance = Random.Range(0, 101);
            if (chance < EnemyData.tankSickPercent)
            {
                sickParticle.SetActive(true);
                health = health + health * 0.5f;
            }
        }

        else if (Exploder)
        {
            health = EnemyData.exploderHealth;
            teethMin = EnemyData.exploderTeeth;
            teethMax = teethMin + 2;

            int chanceFang = Random.Range(0, 100);

            if (chanceFang == 1)
            {
                fangs = 1;
            }
            else
            {
                fangs = 0;
            }

            int chance;
            chance = Random.Range(0, 101);
            if (chance < EnemyData.exploderSickPercent)
            {
                sickParticle.SetActive(true);
                health = health + health * 0.5f;
            }
        }

        // teethMax is exclusive here, so teeths is teethMin or teethMin + 1; with teethMin 0 it
        // can be 0, and Reward then drops no teeth.
        teeths = Random.Range(teethMin, teethMax);

        // The slider is scaled to this life's full health, including any sick bonus, and hidden
        // until the first hit.
        healthSlider.maxValue = health;
        healthSlider.value = health;
        healthBar.SetActive(false);

        // Float Random.Range includes both ends, so a drop chance of 100 always passes and 0
        // passes only on an exact 0 roll.
        ammoChance = Random.Range(0f, 100f);
         if (ammoChance <= UpgradesManager.ammoDropChance) {
             dropAmmo = true;
         }
         else
         {
             dropAmmo = false;
         }

        healthPackChance = Random.Range(0f, 100f);
        if (healthPackChance <= UpgradesManager.healthPackDropChance)
        {
            dropHealth = true;
        }
        else
        {
            dropHealth = false;
        }

        shieldChance = Random.Range(0f, 100f);
        if (shieldChance <= UpgradesManager.shieldDropChance)
        {
            dropShield = true;
        }
        else
        {
            dropShield = false;
        }

        // Clearing dead here re-arms the kill handling for the new life.
        dead = false;
    }

    public void ApplyBulletDamage(float damage) // Called from Gun when attacked
    {
        health -= damage;
        healthSlider.value = health;

        if (!healthBar.activeSelf) {
            healthBar.SetActive(true); } // Turn on healthbar when attacked

        // Bullet hits play the hurt reaction on tanks and grunts only; exploders get no Hurt call,
        // and only grunts are pushed back.
        if (Tank) { tankAI.Hurt(); } 
        else if (Grunt) { gruntAI.Hurt(); }
        

        PlayHurtAudioFX();
        ApplyBulletPush();

        // Health can go below zero and later hits still land; the dead flag stops Death, the kill
        // count and Reward from running twice.
        if (health <= 0 && !dead) { // Kill condition 
            dead = true;

            // An exploder killed by damage blows up at once through InstantKaboom, without the
            // delayed contact explosion.
            if (Tank) { tankAI.Death(); } 
            else if (Grunt) { gruntAI.Death(); } 
            else { exploderAI.InstantKaboom(); }

            gameManager.KilledAnEnemy();
            Reward();
        }
    }

    void ApplyBulletPush()
    {
        if (Grunt)
        {
            gruntAI.BulletHurtPush();
        }
    }
    

    public void ApplyMeleeDamage(float damage) //Called from Melee attack
    {
        health -= damage;
        healthSlider.value = health;

        if (!healthBar.activeSelf)
        {
            healthBar.SetActive(true);
        } // Turn on healthbar when attacked

        if (Tank) { tankAI.Hurt(); } 
        else if (Grunt) { gruntAI.Hurt(); }

        PlayHurtAudioFX();

        ApplyMeleePush();

        if (health <= 0 && !dead) {
            dead = true;
            if (Tank) { tankAI.Death(); } 
            else if (Grunt) { gruntAI.Death(); }
            else { exploderAI.InstantKaboom(); }

            gameManager.KilledAnEnemy();
            Reward(); }
    }

    void ApplyMeleePush()
    {
        if (Grunt)
        {
            gruntAI.MeleeHurt();
        }
    }

    /// <summary>
    /// Bomb damage skips both the Hurt reaction and any push; only health, the bar, the sound and
    /// the kill handling run.
    /// </summary>
    public void ApplyBombDamage(float damage)
    {
        health -= damage;
        healthSlider.value = health;
        if (!healthBar.activeSelf)
        {
            healthBar.SetActive(true);
        } // Turn on healthbar when attacked

        PlayHurtAudioFX();

        if (health <= 0 && !dead)
        { // Kill condition 
            dead = true;

            if (Tank) { tankAI.Death(); }
            else if (Grunt) { gruntAI.Death(); }
            else { exploderAI.InstantKaboom(); }

            gameManager.KilledAnEnemy();
            Reward();
        }
    }

    public void ApplyFistsDamage(float damage)
    {
        // Once health is below zero, fist hits are ignored entirely; at exactly zero one more hit
        // still goes through. The push runs before the damage is applied.
        if (health < 0) {
            return;
        }

        ApplyMeleePush();

        health -= damage;
        healthSlider.value = health;

        if (!healthBar.activeSelf) {
            healthBar.SetActive(true); // Turn on healthbar when attacked
        }

        if (Tank) { tankAI.Hurt(); }
        else if (Grunt) { gruntAI.Hurt(); }

        PlayHurtAudioFX();

        if (health <= 0 && !dead) { // Kill condition 
            dead = true;

            if (Tank) { tankAI.Death(); }
            else if (Grunt) { gruntAI.Death(); }
            else { exploderAI.InstantKaboom(); }

            // Fist kills are also counted on InGameStarManager, before the shared kill count.
            inGameStarManager.killedWithFists++;
            gameManager.KilledAnEnemy(); // For the star
            Reward();
        }
    }

    public void Reward() // Teeth
    {
        // Drops are delayed through Invoke by 0.4 s for grunts and 1.4 s for tanks, and spawn at
        // once for exploders.
        if (teeths != 0)
        {
            if (Grunt) { Invoke("TeethParticlesOn", 0.4f); }
            else if (Exploder) { TeethParticlesOn(); }
            else if (Tank) { Invoke("TeethParticlesOn", 1.4f); }
        }

        if (fangs != 0)
        {
            if (Grunt) { Invoke("FangParticlesOn", 0.4f); }
            else if (Exploder) { FangParticlesOn(); }
            else if (Tank) { Invoke("FangParticlesOn", 1.4f); }
        }

        // Ammo and health pack are exclusive: a health pack drops only when the ammo roll failed,
        // while the shield is independent and spawns with no delay for every type.
        if (dropAmmo)
        {
            if (Grunt) { Invoke("AmmoParticleOn", 0.4f); }
            else if (Exploder) { AmmoParticleOn(); }
            else if (Tank) { Invoke("AmmoParticleOn", 1.4f); }
        }
        else if (dropHealth)
        {
            if (Grunt) { Invoke("HealthParticleOn", 0.4f); }
            else if (Exploder) { HealthParticleOn(); }
            else if (Tank) { Invoke("HealthParticleOn", 1.4f); }
        }
        if (dropShield) { ShieldParticleOn(); }
    }

    void TeethParticlesOn()
    {
        ParticleSystem particle = pickUp.GetTeethParticles();
        particle.transform.position = particlePos.position;
        particle.startLifetime = UpgradesManager.dropLength;
        particle.gameObject.SetActive(true);
        // Each call rerolls the count, so with teethMin 2 it emits 2 or 3 teeth.
        particle.Emit(Random.Range(teethMin, teethMax));

        // With the emitDoubleTeeth upgrade a second system is fetched and gets its own roll.
        if (UpgradesManager.emitDoubleTeeth)
        {
            particle = pickUp.GetTeethParticles();
            particle.transform.position = particlePos.position;
            particle.startLifetime = UpgradesManager.dropLength;
            particle.gameObject.SetActive(true);
            particle.Emit(Random.Range(teethMin, teethMax));
        }
    }

    void FangParticlesOn()
    {
        ParticleSystem particle = pickUp.GetFangParticles();
        particle.transform.position = particlePos.position;
        particle.startLifetime = UpgradesManager.dropLength;
        particle.gameObject.SetActive(true);
        particle.Emit(fangs);
    }

    void AmmoParticleOn()
    {
        ParticleSystem particle = pickUp.GetAmmoParticle();
        if (particle != null)
        {
            particle.transform.position = particlePos.position;
            particle.startLifetime = UpgradesManager.dropLength;
            particle.gameObject.SetActive(true);
            particle.Emit(1);
        }
    }

    void HealthParticleOn()
    {
        ParticleSystem particle = pickUp.GetHealthParticle();
        if (particle != null)
        {
            particle.transform.position = particlePos.position;
            particle.startLifetime = UpgradesManager.dropLength;
            particle.gameObject.SetActive(true);
            particle.Emit(1);
        }
    }

    void ShieldParticleOn()
    {
        ParticleSystem particle = pickUp.GetShieldParticle();
        if (particle != null)
        {
            particle.transform.position = particlePos.position;
            particle.startLifetime = UpgradesManager.dropLength;
            particle.gameObject.SetActive(true);
            particle.Emit(1);
        }
    }

    void PlayHurtAudioFX()
    {
        audioSource.clip = HurtAudioFx[hurtaudioInt];
        audioSource.Play();

        hurtaudioInt++;

        // Wraps to 0 after the last clip; with three clips and a start of 2, hits play clips 2, 0,
        // 1, 2.
        if (hurtaudioInt > HurtAudioFx.Length - 1)
        {
            hurtaudioInt = 0;
        }
    }

    /// <summary>
    /// Eating clips cycle from index 0 the same way, so EatingAudioFx must hold at least one clip.
    /// </summary>
    public void PlayEatingAudioFx()
    {
        audioSource.clip = EatingAudioFx[eataudioInt];
        audioSource.Play();

        eataudioInt++;

        if (eataudioInt > EatingAudioFx.Length - 1)
        {
            eataudioInt = 0;
        }
    }
}
