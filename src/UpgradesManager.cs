/*
 * Reads saved upgrade levels in Awake and turns each into a value held in a static field, readable
 * without a reference to this component. Most upgrades follow one pattern: if the key exists, a
 * saved level from 1 to 5 picks a value from a fixed table, and any other level, or a missing key,
 * restores the base value. Craftsman and Ammo Box instead activate scene objects. One-timer flags
 * are applied last, overriding or scaling earlier results. OnDestroy saves every one-timer as
 * false, so each takes effect only until this object is destroyed.
 */
using UnityEngine;

public class UpgradesManager : MonoBehaviour
{
    [Header("Health")]
    public int healthLvl;
    /// <summary>
    /// Static, so the value outlives this component and carries across scenes until the next Awake
    /// reassigns it.
    /// </summary>
    public static float playerHealth = 100f;
    [Header("Shield")]
    public int shieldLvl;
    /// <summary>
    /// Seconds of shielding, rising 5, 6, 8, 11, 15, 20 from base to level 5, while
    /// shieldDropChance rises by 1 per level from 5 to 10.
    /// </summary>
    public static int shieldTime = 5;
    public static float shieldDropChance = 5f;
    [Header("Resistance")]
    public int resistanceLvl;
    public static float plantHealth = 100f;
    [Header("Growth")]
    public int growthLvl;
    public static int plantGrowthPercent = 10;
    [Header("Sunset")]
    public int sunsetLvl;
    /// <summary>
    /// Base 10, reaching 15, 25, 40, 60 and 85 at levels 1 to 5.
    /// </summary>
    public static int dayLenght = 10;
    [Header("Melee Master")]
    public int meleeLvl;
    /// <summary>
    /// Multiplier with base 1. Melee, gun and bomb share one table: 1.1, 1.25, 1.5, 2 and 2.25 for
    /// levels 1 to 5.
    /// </summary>
    public static float meleePower = 1f;
    [Header("Gun Master")]
    public int gunLvl;
    public static float gunPower = 1f;
    [Header("Bomb Master")]
    public int bombLvl;
    public static float bombPower = 1f;
    [Header("Tough Guy")]
    public int toughGuyLvl;
    /// <summary>
    /// Falls from 1 at base to 0.9, 0.85, 0.8, 0.75 and 0.7 for levels 1 to 5.
    /// </summary>
    public static float explResistance = 1f;
    [Header("Craftsman")]
    public int crafstmanLvl;
    public GameObject fenceFixer;
    /// <summary>
    /// Awake always resets this to 100 before reading the level, so a value from an earlier scene
    /// never carries over.
    /// </summary>
    public static float repairedFenceHP = 100f;
    [Header("Ammo Box")]
    public int ammoBoxLvl;
    public GameObject ammoBoxHouse;
    public GameObject ammoBoxMill;
    public GameObject ammoBoxRoad;
    [Header("Ammo Drop")]
    public int ammoDropLvl;
    /// <summary>
    /// Base 12.5, rising by 2.5 per level to 25. The doubleAmmo one-timer doubles whatever value
    /// the level chose.
    /// </summary>
    public static float ammoDropChance = 12.5f;
    [Header("Drop Length")]
    public int dropLengthLvl;
    public static float dropLength = 10f;
    [Header("Health Pack")]
    public int healthPackLvl;
    public static float healthPackHealingPower = 10f;
    public static float healthPackDropChance = 5f;
    [Header("Pocket")]
    public int pocketLvl;
    /// <summary>
    /// Has no initializer, so it starts at 0. Awake sets it to the level for levels 1 and 2 and to
    /// 0 otherwise.
    /// </summary>
    public static int pocket;
    [Header("OneTimers")]
    public bool doubleAmmo;
    public bool plantRevive;
    public bool magnet;
    /// <summary>
    /// Awake sets this on every run: 9 with the magnet one-timer and 2.75 without it.
    /// </summary>
    public static float magnetAttraction = 2.75f;
    public bool doubleTeeth;
    /// <summary>
    /// Static copy of doubleTeeth, reassigned on every Awake.
    /// </summary>
    public static bool emitDoubleTeeth;
    public bool ironFists;
    public static bool ironFistsOn;

    void Awake()
    {
        if (SaveLoadManager.Exists("HealthUpgrade"))
        {
            healthLvl = SaveLoadManager.LoadInt("HealthUpgrade");
            // The table adds 10, 25, 50, 100 and 125 over the base of 100, so level 3 gives 185.
            // Any level outside 1 to 5 resets to 100, the same as a missing key.
            if (healthLvl == 1)
            {
                playerHealth = 110f;
            }
            else if (healthLvl == 2)
            {
                playerHealth = 135f;
            }
            else if (healthLvl == 3)
            {
                playerHealth = 185f;
            }
            else if (healthLvl == 4)
            {
                playerHealth = 285f;
            }
            else if (healthLvl == 5)
            {
                playerHealth = 410f;
            }
            else
            {
                playerHealth = 100f;
            }
        }
        else
        {
            playerHealth = 100f;
        }

        if (SaveLoadManager.Exists("ShieldUpgrade"))
        {
            shieldLvl = SaveLoadManager.LoadInt("ShieldUpgrade");
            if (shieldLvl == 1)
            {
                shieldTime = 6;
                shieldDropChance = 6f;
            }
            else if (shieldLvl == 2)
            {
                shieldTime = 8;
                shieldDropChance = 7f;
            }
            else if (shieldLvl == 3)
            {
                shieldTime = 11;
                shieldDropChance = 8f;
            }
            else if (shieldLvl == 4)
            {
                shieldTime = 15;
                shieldDropChance = 9f;
            }
            else if (shieldLvl == 5)
            {
                shieldTime = 20;
                shieldDropChance = 10f;
            }
            else
            {
                shieldTime = 5;
                shieldDropChance = 5f;
            }
        }
        else
        {
            shieldTime = 5;
            shieldDropChance = 5f;
        }

        if (SaveLoadManager.Exists("ResistanceUpgrade"))
        {
            resistanceLvl = SaveLoadManager.LoadInt("ResistanceUpgrade");
            // Plant health uses the same table as player health: 110, 135, 185, 285 and 410.
            if (resistanceLvl == 1)
            {
                plantHealth = 110f;
            }
            else if (resistanceLvl == 2)
            {
                plantHealth = 135f;
            }
            else if (resistanceLvl == 3)
            {
                plantHealth = 185f;
            }
            else if (resistanceLvl == 4)
            {
                plantHealth = 285f;
            }
            else if (resistanceLvl == 5)
            {
                plantHealth = 410f;
            }
            else
            {
                plantHealth = 100f;
            }
        }
        else
        {
            plantHealth = 100f;
        }

        if (SaveLoadManager.Exists("GrowthUpgrade"))
        {
            growthLvl = SaveLoadManager.LoadInt("GrowthUpgrade");
            // Each level adds 5 to the base of 10, so level 4 gives 30.
            if (growthLvl == 1)
            {
                plantGrowthPercent = 15;
            }
            else if (growthLvl == 2)
            {
                plantGrowthPercent = 20;
            }
            else if (growthLvl == 3)
            {
                plantGrowthPercent = 25;
            }
            else if (growthLvl == 4)
            {
                plantGrowthPercent = 30;
            }
            else if (growthLvl == 5)
            {
                plantGrowthPercent = 35;
            }
            else
            {
                plantGrowthPercent = 10;
            }
        }
        else
        {
            plantGrowthPercent = 10;
        }

        if (SaveLoadManager.Exists("SunsetUpgrade"))
        {
            sunsetLvl = SaveLoadManager.LoadInt("SunsetUpgrade");
            if (sunsetLvl == 1)
            {
                dayLenght = 15;
            }
            else if (sunsetLvl == 2)
            {
                dayLenght = 25;
            }
            else if (sunsetLvl == 3)
            {
                dayLenght = 40;
            }
            else if (sunsetLvl == 4)
            {
                dayLenght = 60;
            }
            else if (sunsetLvl == 5)
            {
                dayLenght = 85;
            }
            else
            {
                dayLenght = 10;
            }
        }
        else
        {
            dayLenght = 10;
        }

        if (SaveLoadManager.Exists("Melee MasterUpgrade"))
        {
            meleeLvl = SaveLoadManager.LoadInt("Melee MasterUpgrade");
            if (meleeLvl == 1)
            {
                meleePower = 1.1f;
            }
            else if (meleeLvl == 2)
            {
                meleePower = 1.25f;
            }
            else if (meleeLvl == 3)
            {
                meleePower = 1.5f;
            }
            else if (meleeLvl == 4)
            {
                meleePower = 2f;
            }
            else if (meleeLvl == 5)
            {
                meleePower = 2.25f;
            }
            else
            {
                meleePower = 1f;
            }
        }
        else
        {
            meleePower = 1f;
        }

        if (SaveLoadManager.Exists("Gun MasterUpgrade"))
        {
            gunLvl = SaveLoadManager.LoadInt("Gun MasterUpgrade");
            if (gunLvl == 1)
            {
                gunPower = 1.1f;
            }
            else if (gunLvl == 2)
            {
                gunPower = 1.25f;
            }
            else if (gunLvl == 3)
            {
                gunPower = 1.5f;
            }
            else if (gunLvl == 4)
            {
                gunPower = 2f;
            }
            else if (gunLvl == 5)
            {
                gunPower = 2.25f;
            }
            else
            {
                gunPower = 1f;
            }
        }
        else
        {
            gunPower = 1f;
        }

        if (SaveLoadManager.Exists("Bomb MasterUpgrade"))
        {
            bombLvl = SaveLoadManager.LoadInt("Bomb MasterUpgrade");
            if (bombLvl == 1)
            {
                bombPower = 1.1f;
            }
            else if (bombLvl == 2)
            {
                bombPower = 1.25f;
            }
            else if (bombLvl == 3)
            {
                bombPower = 1.5f;
            }
            else if (bombLvl == 4)
            {
                bombPower = 2f;
            }
            else if (bombLvl == 5)
            {
                bombPower = 2.25f;
            }
            else
            {
                bombPower = 1f;
            }
        }
        else
        {
            bombPower = 1f;
        }

        if (SaveLoadManager.Exists("Tough GuyUpgrade"))
        {
            toughGuyLvl = SaveLoadManager.LoadInt("Tough GuyUpgrade");
            if (toughGuyLvl == 1)
            {
                explResistance = 0.9f;
            }
            else if (toughGuyLvl == 2)
            {
                explResistance = 0.85f;
            }
            else if (toughGuyLvl == 3)
            {
                explResistance = 0.8f;
            }
            else if (toughGuyLvl == 4)
            {
                explResistance = 0.75f;
            }
            else if (toughGuyLvl == 5)
            {
                explResistance = 0.7f;
            }
            else
            {
                explResistance = 1f;
            }
        }
        else
        {
            explResistance = 1f;
        }

        // The HP starts from the base of 100 in each scene. Level 1 only turns on the fixer and
        // leaves the HP at that base.
        repairedFenceHP = 100f;
        if (SaveLoadManager.Exists("CraftsmanUpgrade"))
        {
            crafstmanLvl = SaveLoadManager.LoadInt("CraftsmanUpgrade");
            if (crafstmanLvl >= 1)
            {
                // Every level from 1 turns on the fixer; levels 2 to 5 also raise the HP below.
                fenceFixer.SetActive(true);
            }
            // A level above 5 turns the fixer on but leaves the HP at 100, since none of these
            // branches match.
            if (crafstmanLvl == 2)
            {
                repairedFenceHP = 110f;
            }
            else if (crafstmanLvl == 3)
            {
                repairedFenceHP = 135f;
            }
            else if (crafstmanLvl == 4)
            {
                repairedFenceHP = 185f;
            }
            else if (crafstmanLvl == 5)
            {
                repairedFenceHP = 285f;
            }
        }

        // Boxes are only ever activated here, never deactivated. Level 0 or a level above 3, or a
        // missing key, leaves all three boxes as the scene set them.
        if (SaveLoadManager.Exists("Ammo BoxUpgrade"))
        {
            ammoBoxLvl = SaveLoadManager.LoadInt("Ammo BoxUpgrade");
            if (ammoBoxLvl == 1)
            {
                ammoBoxHouse.SetActive(true);
            }
            else if (ammoBoxLvl == 2)
            {
                ammoBoxHouse.SetActive(true);
                ammoBoxMill.SetActive(true);
            }
            else if (ammoBoxLvl == 3)
            {
                ammoBoxHouse.SetActive(true);
                ammoBoxMill.SetActive(true);
                ammoBoxRoad.SetActive(true);
            }
        }

        if (SaveLoadManager.Exists("Ammo DropUpgrade"))
        {
            ammoDropLvl = SaveLoadManager.LoadInt("Ammo DropUpgrade");
            if (ammoDropLvl == 1)
            {
                ammoDropChance = 15f;
            }
            else if (ammoDropLvl == 2)
            {
                ammoDropChance = 17.5f;
            }
            else if (ammoDropLvl == 3)
            {
                ammoDropChance = 20f;
            }
            else if (ammoDropLvl == 4)
            {
                ammoDropChance = 22.5f;
            }
            else if (ammoDropLvl == 5)
            {
                ammoDropChance = 25f;
            }
            else
            {
                ammoDropChance = 12.5f;
            }
        }
        else
        {
            ammoDropChance = 12.5f;
        }

        if (SaveLoadManager.Exists("Drop LengthUpgrade"))
        {
            dropLengthLvl = SaveLoadManager.LoadInt("Drop LengthUpgrade");
            // Each level adds 5 to the base of 10, so level 5 gives 35.
            if (dropLengthLvl == 1)
            {
                dropLength = 15f;
            }
            else if (dropLengthLvl == 2)
            {
                dropLength = 20f;
            }
            else if (dropLengthLvl == 3)
            {
                dropLength = 25f;
            }
            else if (dropLengthLvl == 4)
            {
                dropLength = 30f;
            }
            else if (dropLengthLvl == 5)
            {
                dropLength = 35f;
            }
            else
            {
                dropLength = 10f;
            }
        }
        else
        {
            dropLength = 10f;
        }

        if (SaveLoadManager.Exists("Health PackUpgrade"))
        {
            healthPackLvl = SaveLoadManager.LoadInt("Health PackUpgrade");
            // Healing rises by 5 per level from 10 to 35, and drop chance by 2.5 per level from 5
            // to 17.5.
            if (healthPackLvl == 1)
            {
                healthPackHealingPower = 15f;
                healthPackDropChance = 7.5f;
            }
            else if (healthPackLvl == 2)
            {
                healthPackHealingPower = 20f;
                healthPackDropChance = 10f;
            }
            else if (healthPackLvl == 3)
            {
                healthPackHealingPower = 25f;
                healthPackDropChance = 12.5f;
            }
            else if (healthPackLvl == 4)
            {
                healthPackHealingPower = 30f;
                healthPackDropChance = 15f;
            }
            else if (healthPackLvl == 5)
            {
                healthPackHealingPower = 35f;
                healthPackDropChance = 17.5f;
            }
            else
            {
                healthPackHealingPower = 10f;
                healthPackDropChance = 5f;
            }
        }
        else
        {
            healthPackHealingPower = 10f;
            healthPackDropChance = 5f;
        }

        if (SaveLoadManager.Exists("PocketUpgrade"))
        {
            pocketLvl = SaveLoadManager.LoadInt("PocketUpgrade");
            // Only levels 1 and 2 exist; any other saved value gives 0.
            if (pocketLvl == 1)
            {
                pocket = 1;
            }
            else if (pocketLvl == 2)
            {
                pocket = 2;
            }
            else
            {
                pocket = 0;
            }
        }
        else
        {
            pocket = 0;
        }

        //One timers
        if(SaveLoadManager.Exists("doubleAmmoOneTimer"))
        {
            // When a one-timer key is missing, its flag keeps the inspector value.
            doubleAmmo = SaveLoadManager.LoadBool("doubleAmmoOneTimer");
        }
        if(SaveLoadManager.Exists("plantReviveOneTimer"))
        {
            plantRevive = SaveLoadManager.LoadBool("plantReviveOneTimer");
        }
        if(SaveLoadManager.Exists("magnetOneTimer"))
        {
            magnet = SaveLoadManager.LoadBool("magnetOneTimer");
        }
        if(SaveLoadManager.Exists("doubleTeethOneTimer"))
        {
            doubleTeeth = SaveLoadManager.LoadBool("doubleTeethOneTimer");
        }
        if (SaveLoadManager.Exists("ironFistsOneTimer"))
        {
            ironFists = SaveLoadManager.LoadBool("ironFistsOneTimer");
        }

        // Doubling runs after the level table, so Ammo Drop level 2 with this one-timer gives 17.5
        // × 2 = 35. Every path above reassigns ammoDropChance first, so repeated Awakes never
        // compound the doubling.
        if(doubleAmmo)
        {
            ammoDropChance = ammoDropChance * 2f;
        }
        // Overrides the growth level: the percent becomes 100 whatever growthLvl chose.
        if (plantRevive)
        {
            plantGrowthPercent = 100;
        }
        if (magnet)
        {
            magnetAttraction = 9f;
        }
        else
        {
            // The explicit resets matter because the static fields survive scene changes; without
            // them, a 9 set under the magnet would stay after the one-timer is spent.
            magnetAttraction = 2.75f;
        }
        if (doubleTeeth)
        {
            emitDoubleTeeth = true;
        }
        else
        {
            emitDoubleTeeth = false;
        }
        if (ironFists)
        {
            ironFistsOn = true;
        }
        else
        {
            ironFistsOn = false;
        }
    }

    /// <summary>
    /// Writes false for all five one-timer keys when this object is destroyed, for example when its
    /// scene unloads. The static fields keep their current values until the next Awake reads the
    /// cleared keys.
    /// </summary>
    void OnDestroy()
    {
        SaveLoadManager.SaveBool(false, "doubleAmmoOneTimer");
        SaveLoadManager.SaveBool(false, "plantReviveOneTimer");
        SaveLoadManager.SaveBool(false, "magnetOneTimer");
        SaveLoadManager.SaveBool(false, "doubleTeethOneTimer");
        SaveLoadManager.SaveBool(false, "ironFistsOneTimer");
    }
}
