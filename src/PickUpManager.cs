using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Pools of the drop particles enemies leave, and what a picked-up drop gives. Ammo, health and
/// shield drops collect themselves (DropParticlePhysics); teeth and fangs are many particles per
/// drop, so they are moved and collected here and counted for the day.
/// </summary>
public class PickUpManager : MonoBehaviour
{
    [Header("- Teeth & Fangs (pools grow) -")]
    public GameObject teethParticle;
    public GameObject fangParticle;
    public int teethPooledAmount = 5;
    public int fangPooledAmount = 2;

    [Header("- Ammo (each with DropParticlePhysics and its flag) -")]
    public GameObject pistolAmmoParticle;
    public GameObject rifleAmmoParticle;
    public GameObject shotgunAmmoParticle;
    public GameObject explosiveAmmoParticle;
    public int ammoPooledAmount = 2;

    [Header("- Health & Shield (with DropParticlePhysics) -")]
    public GameObject healthParticle;
    public GameObject shieldParticle;
    public int healthPooledAmount = 2;
    public int shieldPooledAmount = 2;

    [Header("- Player -")]
    public WeaponMainScript weaponMainScript;
    public PlayerHealth playerHealth;

    [Header("- Ammo Pick Up Text -")]
    public Text ammoText;
    public float ammoTextTime = 2f;

    [Header("- Teeth & Fang Collecting -")]
    public float speed = 5f;

    [Header("- Collected This Day -")]
    public int totalTeethPerLevel;
    public int totalFangPerLevel;

    Transform attractPosition;

    List<ParticleSystem> teethPool;
    List<ParticleSystem> fangPool;
    List<ParticleSystem> pistolPool;
    List<ParticleSystem> riflePool;
    List<ParticleSystem> shotgunPool;
    List<ParticleSystem> explosivePool;
    List<ParticleSystem> healthPool;
    List<ParticleSystem> shieldPool;

    // When each teeth or fang system was last handed out; like DropParticlePhysics, a drop is
    // neither attracted nor collected during its first second.
    Dictionary<ParticleSystem, float> handedOutTime = new Dictionary<ParticleSystem, float>();

    ParticleSystem.Particle[] particles = new ParticleSystem.Particle[0];

    void Awake()
    {
        attractPosition = GameObject.FindGameObjectWithTag("PickUpAttract").transform;

        teethPool = MakePool(teethParticle, teethPooledAmount);
        fangPool = MakePool(fangParticle, fangPooledAmount);
        pistolPool = MakePool(pistolAmmoParticle, ammoPooledAmount);
        riflePool = MakePool(rifleAmmoParticle, ammoPooledAmount);
        shotgunPool = MakePool(shotgunAmmoParticle, ammoPooledAmount);
        explosivePool = MakePool(explosiveAmmoParticle, ammoPooledAmount);
        healthPool = MakePool(healthParticle, healthPooledAmount);
        shieldPool = MakePool(shieldParticle, shieldPooledAmount);
    }

    List<ParticleSystem> MakePool(GameObject prefab, int amount)
    {
        List<ParticleSystem> pool = new List<ParticleSystem>();

        // A drop type without a prefab keeps an empty pool and is never handed out.
        if (prefab == null)
        {
            return pool;
        }

        for (int i = 0; i < amount; i++)
        {
            pool.Add(NewParticle(prefab));
        }
        return pool;
    }

    ParticleSystem NewParticle(GameObject prefab)
    {
        GameObject obj = Instantiate(prefab);
        // Starts inactive so it counts as free; the caller activates it where the enemy died.
        obj.SetActive(false);
        return obj.GetComponent<ParticleSystem>();
    }

    ParticleSystem GetFree(List<ParticleSystem> pool)
    {
        for (int i = 0; i < pool.Count; i++)
        {
            if (!pool[i].gameObject.activeInHierarchy)
            {
                return pool[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Never null: a new system is made when every pooled one is still out.
    /// </summary>
    public ParticleSystem GetTeethParticles()
    {
        return GetOrGrow(teethPool, teethParticle);
    }

    public ParticleSystem GetFangParticles()
    {
        return GetOrGrow(fangPool, fangParticle);
    }

    ParticleSystem GetOrGrow(List<ParticleSystem> pool, GameObject prefab)
    {
        ParticleSystem particle = GetFree(pool);
        if (particle == null)
        {
            particle = NewParticle(prefab);
            pool.Add(particle);
        }
        handedOutTime[particle] = Time.time;
        return particle;
    }

    /// <summary>
    /// Ammo for a weapon type the player carries, at equal odds among the carried types. Null
    /// when no typed weapon is carried or all of that type's drops are out.
    /// </summary>
    public ParticleSystem GetAmmoParticle()
    {
        int type = WeaponMainScript.GetRandomWeaponType();

        if (type == 1)
        {
            return GetFree(pistolPool);
        }
        else if (type == 2)
        {
            return GetFree(riflePool);
        }
        else if (type == 3)
        {
            return GetFree(shotgunPool);
        }
        else if (type == 4)
        {
            return GetFree(explosivePool);
        }
        return null;
    }

    public ParticleSystem GetHealthParticle()
    {
        return GetFree(healthPool);
    }

    public ParticleSystem GetShieldParticle()
    {
        return GetFree(shieldPool);
    }

    public void ReceivePistolAmmo()
    {
        ReAmmoOneOf(weaponMainScript.pistols);
    }

    public void ReceiveRifleAmmo()
    {
        ReAmmoOneOf(weaponMainScript.rifles);
    }

    public void ReceiveShotgunAmmo()
    {
        ReAmmoOneOf(weaponMainScript.shotguns);
    }

    public void ReceiveExplosiveAmmo()
    {
        ReAmmoOneOf(weaponMainScript.explosives);
    }

    public void ReceiveHealthPack()
    {
        playerHealth.PickedUpHealthPickUp();
    }

    public void ReceiveShield()
    {
        playerHealth.ApplyShield();
    }

    /// <summary>
    /// The list holds slot numbers; one carried weapon of the list is picked at random and gets
    /// a magazine, and the weapon's answer (its name, or "name Full") shows for ammoTextTime.
    /// </summary>
    void ReAmmoOneOf(List<int> slots)
    {
        if (slots.Count == 0)
        {
            return;
        }

        ManoWeaponScript weapon = WeaponInSlot(slots[Random.Range(0, slots.Count)]);
        if (weapon == null)
        {
            return;
        }

        ammoText.text = weapon.ReAmmoFromAmmoDrop();
        ammoText.gameObject.SetActive(true);
        CancelInvoke("HideAmmoText");
        Invoke("HideAmmoText", ammoTextTime);
    }

    void HideAmmoText()
    {
        ammoText.gameObject.SetActive(false);
    }

    ManoWeaponScript WeaponInSlot(int slot)
    {
        if (slot == 0) { return weaponMainScript.Slot0; }
        else if (slot == 1) { return weaponMainScript.Slot1; }
        else if (slot == 2) { return weaponMainScript.Slot2; }
        else if (slot == 3) { return weaponMainScript.Slot3; }
        else if (slot == 4) { return weaponMainScript.Slot4; }
        else if (slot == 5) { return weaponMainScript.Slot5; }
        else if (slot == 6) { return weaponMainScript.Slot6; }
        else if (slot == 7) { return weaponMainScript.Slot7; }
        else if (slot == 8) { return weaponMainScript.Slot8; }
        return null;
    }

    void Update()
    {
        totalTeethPerLevel += CollectParticles(teethPool);
        totalFangPerLevel += CollectParticles(fangPool);
    }

    /// <summary>
    /// Moves and collects every particle of the handed-out systems in the pool, in the way
    /// DropParticlePhysics does for its one: within magnetAttraction a particle moves toward the
    /// PickUpAttract object, and within 0.5 of it the particle is removed and counted. A system
    /// with no particles left is turned off, which returns it to the pool. Returns the count.
    /// </summary>
    int CollectParticles(List<ParticleSystem> pool)
    {
        int collected = 0;

        for (int i = 0; i < pool.Count; i++)
        {
            ParticleSystem system = pool[i];
            if (!system.gameObject.activeInHierarchy)
            {
                continue;
            }

            if (particles.Length < system.maxParticles)
            {
                particles = new ParticleSystem.Particle[system.maxParticles];
            }

            int count = system.GetParticles(particles);

            float handedOut;
            bool ready = !handedOutTime.TryGetValue(system, out handedOut) || Time.time - handedOut > 1f;

            // Kept particles are packed to the front, so the collected ones drop out on
            // SetParticles.
            int kept = 0;
            for (int p = 0; p < count; p++)
            {
                if (ready)
                {
                    float distance = Vector3.Distance(particles[p].position, attractPosition.position);

                    if (distance < 0.5f)
                    {
                        collected++;
                        continue;
                    }
                    else if (distance <= UpgradesManager.magnetAttraction)
                    {
                        particles[p].position = Vector3.MoveTowards(particles[p].position,
                                                                    attractPosition.position,
                                                                    speed * Time.deltaTime);
                    }
                }
                particles[kept] = particles[p];
                kept++;
            }

            system.SetParticles(particles, kept);

            if (kept == 0)
            {
                system.gameObject.SetActive(false);
            }
        }

        return collected;
    }
}
