/*
 * Owns the player's health and the reactions to it. The three damage methods lower health unless
 * the shield is up, report the hit to InGameStarManager, flash the damage overlay, set the Hurt
 * animation with a throttled hurt sound, and call Death at zero. Death shuts off control and
 * physics and hands over to GameManager, which can later call RevivePlayer. Reviving grants a
 * timed shield and restores control after three seconds. Lifetime death and revival counts are
 * loaded in Awake and saved in OnDisable.
 */
using UnityEngine;
using UnityEngine.UI;
using RootMotion.FinalIK;

public class PlayerHealth : MonoBehaviour {
    [Header("- Turn off on death -")]
    public FullBodyBipedIK ik;
    public GameObject Weapons;
    public PlayerMovementNew movement;
    public GameObject Joysticks;
    public GameObject Jump;
    public GameObject Revive;
    GameManager gameManager;

    [Header("- GameOver/Revive -")]
    public float lag = 1f;
    public float flashSpeed = 5f;
    public Color flashColour = new Color(1f, 0f, 0f, 0.1f);
    public Color flashColourGas = new Color(1f, 0f, 0f, 0.1f);
    float animCoolDownTime = 0.1f;

    [Header("- Health -")]
    public float currentHealth;
    public float reviveAmount;
    bool shield;
    bool damageAudioPlayed;

    [Header("- Other -")]
    public InGameStarManager inGameStarManager;
    public Slider healthSlider;
    public Image damageImage;
    public AudioMana audioMana;
    public AudioClip hurtClip;
    public AudioClip hurtClip2;
    public AudioClip deathClip;
    public ShieldSpinAround shieldObj;
    public ParticleSystem healthPickUpFX;
    Animator anim;
    bool animCoolDown;
    /// <summary>
    /// Static, so it is shared by every PlayerHealth and survives scene loads, which is why Awake
    /// resets it.
    /// </summary>
    public static bool isDead;
    bool damaged;
    bool damagedByGas;

    int totalDeaths;
    int totalRevivals;
    void Awake()
    {
        isDead = false;
        anim = GetComponent<Animator>();
        gameManager = GameObject.FindWithTag("GameManager").GetComponent<GameManager>();

        // Starts at the upgraded maximum; the slider's range is set to the same value so full
        // health fills the bar.
        currentHealth = UpgradesManager.playerHealth;
        healthSlider.maxValue = currentHealth;
        healthSlider.value = currentHealth;

        //Load Deaths and Revivals
        if (SaveLoadManager.Exists("TotalDeaths"))
        {
            totalDeaths = SaveLoadManager.LoadInt("TotalDeaths");
        }
        else
        {
            totalDeaths = 0;
        }
        if(SaveLoadManager.Exists("TotalRevivals"))
        {
            totalRevivals = SaveLoadManager.LoadInt("TotalRevivals");
        }
        else
        {
            totalRevivals = 0;
        }
    }
    void Update()
    {
        // A hit sets the overlay colour at full strength, with red taking precedence over gas;
        // once no flag is set it fades toward clear at a rate of flashSpeed per second.
        if (damaged)
        {
            damageImage.color = flashColour;
        }
        else if (damagedByGas)
        {
            damageImage.color = flashColourGas;
        }
        else
        {
            damageImage.color = Color.Lerp(damageImage.color, Color.clear, flashSpeed * Time.deltaTime);
        }
        // Only one flag is cleared per frame: if both were set, damaged clears first and the gas
        // colour shows on the next frame.
        if (damaged)
        {
            damaged = false;
        }
        else if (damagedByGas)
        {
            damagedByGas = false;
        }

        // Turns Hurt off 0.1 s after a hit; further hits during the countdown do not restart it.
        if (animCoolDown)
        {
            animCoolDownTime -= Time.deltaTime;
            if (animCoolDownTime < 0f)
            {
                anim.SetBool("Hurt", false);
                animCoolDownTime = 0.1f;
                animCoolDown = false;
            }
        }
    }
    public void PickedUpHealthPickUp()
    {
        healthPickUpFX.Play();

        // Heals a percentage of maximum health, capped at the maximum. With a maximum of 100 and
        // 25 percent, 50 becomes 75 and 80 becomes 100.
        if(currentHealth + (UpgradesManager.playerHealth * (UpgradesManager.healthPackHealingPower / 100f)) < UpgradesManager.playerHealth)
        {
            currentHealth += (UpgradesManager.playerHealth * (UpgradesManager.healthPackHealingPower / 100f));
        }
        else
        {
            currentHealth = UpgradesManager.playerHealth;
        }
        audioMana.PlayFxV(16, 1f);

        healthSlider.value = currentHealth;
        Invoke("DisableHealthPickUp", 3f);
    }
    void DisableHealthPickUp()
    {
        healthPickUpFX.Stop();
    }
    public void TakeDamage(int amount)
    {
        // While the shield is up, damage is ignored entirely, including the star tracking.
        if (!shield)
        {
            inGameStarManager.DamageStarTracking();
            damaged = true;
            currentHealth -= amount;
            anim.SetBool("Hurt", true);
            // Hurt sounds play at most once per second until DamageAudioCoolDown clears the flag.
            // Sound 9 plays only for this kind of damage, followed by 6 or 8 at random.
            if (!damageAudioPlayed)
            {
                damageAudioPlayed = true;
                audioMana.PlayFxV(9, 1f);
                Invoke("DamageAudioCoolDown", 1f);

                int randomInt = Random.Range(0, 2);
                if (randomInt == 0)
                {
                    audioMana.PlayFxV(6, 1f);
                }
                else
                {
                    audioMana.PlayFxV(8, 1f);
                }
            }
            animCoolDown = true;

            healthSlider.value = currentHealth;
            // The isDead check keeps Death from running again for hits taken while already dead.
            if (currentHealth <= 0f && !isDead)
            {
                currentHealth = 0;
                Death();
            }
        }
    }
    public void TakeExplosionDamage(float amount)
    {
        if (!shield)
        {
            inGameStarManager.DamageStarTracking();
            damaged = true;
            // Scaled by the explResistance upgrade factor; a factor of 0.5 turns a 40 hit into 20.
            currentHealth -= amount * UpgradesManager.explResistance;
            anim.SetBool("Hurt", true);
            if (!damageAudioPlayed)
            {
                damageAudioPlayed = true;
                Invoke("DamageAudioCoolDown", 1f);

                int randomInt = Random.Range(0, 2);
                if (randomInt == 0)
                {
                    audioMana.PlayFxV(6, 1f);
                }
                else
                {
                    audioMana.PlayFxV(8, 1f);
                }
            }
            animCoolDown = true;

            healthSlider.value = currentHealth;
            if (currentHealth <= 0f && !isDead)
            {
                currentHealth = 0;
                Death();
            }
        }
    }
    public void TakeGasDamage(int amount)
    {
        if (!shield)
        {
            // Gas reports both a general hit and a gas hit, and sets the gas overlay colour
            // instead of the red one.
            inGameStarManager.DamageStarTracking();
            inGameStarManager.GasPosionStarTracking();
            damagedByGas = true;
            currentHealth -= amount;
            anim.SetBool("Hurt", true);
            if (!damageAudioPlayed)
            {
                damageAudioPlayed = true;
                Invoke("DamageAudioCoolDown", 1f);

                int randomInt = Random.Range(0, 2);
                if (randomInt == 0)
                {
                    audioMana.PlayFxV(6, 1f);
                }
                else
                {
                    audioMana.PlayFxV(8, 1f);
                }
            }
            animCoolDown = true;

            healthSlider.value = currentHealth;
            if (currentHealth <= 0f && !isDead)
            {
                currentHealth = 0;
                Death();
            }
        }
    }
    void Death()
    {
        // Turns off IK, weapons, controls, the collider and physics so the death animation plays
        // with root motion. It then tells GameManager and, after lag seconds, asks GameManager for
        // the revive chance.
        ik.enabled = false;
        Weapons.SetActive(false);
        movement.enabled = false;
        Joysticks.SetActive(false);
        Jump.SetActive(false);
        gameObject.GetComponent<Collider>().enabled = false;
        gameObject.GetComponent<Rigidbody>().isKinematic = true;
        isDead = true;
        anim.applyRootMotion = true;
        anim.SetBool("Death", true);

        gameManager.PlayerDied();

        audioMana.PlayFxV(7, 1f);

        Invoke("Chance", lag);

        // Kept in memory and written to the save only in OnDisable.
        totalDeaths++;

    }
    public void RevivePlayer()
    {
        // The slider is not updated here; it shows the revived health only when
        // ReturnWeaponsAndMovement runs three seconds later.
        currentHealth = reviveAmount;

        isDead = false;
        anim.SetBool("Revive", true);
        anim.SetBool("Death", false);

        ApplyShield();

        totalRevivals++;

        Invoke("ReturnWeaponsAndMovement", 3f);
    }
    void Chance()
    {
        gameManager.Chance();
    }

    public void ApplyShield()
    {
        shield = true;
        audioMana.PlayFxV(1, 1f);
        shieldObj.gameObject.SetActive(true);
        Invoke("ShieldDisapear", UpgradesManager.shieldTime);
    }
    void ShieldDisapear()
    {
        // Ends damage immunity and sets the shield object's disapear flag.
        shield = false;
        shieldObj.disapear = true;
    }
    public void ReturnWeaponsAndMovement()
    {
        // Undoes Death's changes; only now is the revival reported to the star manager and
        // GameManager.
        gameObject.GetComponent<Collider>().enabled = true;
        gameObject.GetComponent<Rigidbody>().isKinematic = false;
        ik.enabled = true;
        Weapons.SetActive(true);
        movement.enabled = true;
        Joysticks.SetActive(true);
        Jump.SetActive(true);
        UpdateSlider();
        anim.applyRootMotion = false;
        anim.SetBool("Revive", false);

        inGameStarManager.ReviveStarTracking();
        gameManager.PlayerRevived();
    }
    void UpdateSlider()
    {
        healthSlider.value = currentHealth;
    }
    void DamageAudioCoolDown()
    {
        damageAudioPlayed = false;
    }
    void OnDisable()
    {
        // Runs whenever the component is disabled, including when the scene unloads, so the
        // lifetime totals are saved at the end of each level.
        SaveLoadManager.SaveInt(totalDeaths, "TotalDeaths");
        SaveLoadManager.SaveInt(totalRevivals, "TotalRevivals");
    }
}
