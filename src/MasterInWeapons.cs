/*
 * Keeps per-weapon attachment state across sessions and hands out random rewards from it. Start
 * restores nine flags for each attachment-capable entry of WINFO from SaveLoadManager when the
 * "Weaponlock1" key exists, then sorts entries into four pools by lock state, level and full-mod
 * state. UnlockRandomAttachmentFromBoughtWeapon and UpgradeRandomUnlockedWeapon draw a random
 * entry from an unlocked pool, fall back to the matching locked pool, and return null when both
 * are empty. OnDestroy writes the same nine flags back under the same keys.
 */
using UnityEngine;
using System.Collections.Generic;

public class MasterInWeapons : MonoBehaviour
{

    public int nr;

    public bool melee;

    public bool explosion;

    public bool locked;

    [Header("If this weapon has Attachments flight a, b, c d")]
    public bool ModAYra;

    public bool ModBYra;

    public bool ModCYra;

    public bool ModDYra;

    public bool ACheck = false;
    
    public bool BCheck = false;

    public bool CCheck = false;

    public bool DCheck = false;

    public string name;

    public int level;

    public int Damage;

    public int Accuracy;

    public int ClipSize;

    public int FireRate;

    public WeaponStats weaponStats;

    public int price;

    public WeaponINFO WeaponScript;

    /// <summary>
    /// Start only appends to these four pools and never clears them, so anything assigned in the
    /// inspector stays in them.
    /// </summary>
    public List<WeaponINFO> UnlockedWeaponsWithAttachments;

    public List<WeaponINFO> LockedWeaponsWithAttachments;

    public List<WeaponINFO> UnlockedWeaponNotMaxLvl;

    public List<WeaponINFO> LockedWeapon;

    /// <summary>
    /// Source for every pool. Start and OnDestroy dereference each entry and its weaponinscrool
    /// without null checks. Each entry's Id makes the save keys unique per weapon, so two entries
    /// sharing an Id overwrite each other's saved flags.
    /// </summary>
    public WeaponINFO[] WINFO;

    private void Awake()
    {
        // Resets the global time scale, which affects every object in the scene, to normal speed
        // whenever this object loads.
        Time.timeScale = 1f;
    }

    public void SendToWeaponStats()
    {
        weaponStats.UpdateWeaponStats();

    }

    void Start()
    {
        // Saved flags are read only when this key exists. Otherwise the flags keep their scene
        // values, and fullModed weapons are not filtered out of the attachment pools.
        if (SaveLoadManager.Exists("Weaponlock1"))
        {

            for (int i = 0; i < WINFO.Length; i++)
            {
                
                if (WINFO[i].TuriAttachmentus)
                {
                    WINFO[i].ACheck = SaveLoadManager.LoadBool("ACheck" + WINFO[i].Id.ToString());
                    WINFO[i].BCheck = SaveLoadManager.LoadBool("BCheck" + WINFO[i].Id.ToString());
                    WINFO[i].CCheck = SaveLoadManager.LoadBool("CCheck" + WINFO[i].Id.ToString());
                    WINFO[i].DCheck = SaveLoadManager.LoadBool("DCheck" + WINFO[i].Id.ToString());
                    WINFO[i].fullModed = SaveLoadManager.LoadBool("fullModed" + WINFO[i].Id.ToString());
                    WINFO[i].AModLocked = SaveLoadManager.LoadBool("AModLocked" + WINFO[i].Id.ToString());
                    WINFO[i].BModLocked = SaveLoadManager.LoadBool("BModLocked" + WINFO[i].Id.ToString());
                    WINFO[i].CModLocked = SaveLoadManager.LoadBool("CModLocked" + WINFO[i].Id.ToString());
                    WINFO[i].DModLocked = SaveLoadManager.LoadBool("DModLocked" + WINFO[i].Id.ToString());


                    // A fully modded weapon joins neither attachment pool; otherwise the weapon's
                    // lock state picks the pool.
                    if (!WINFO[i].weaponinscrool.locked && !WINFO[i].fullModed)
                    {                       
                        UnlockedWeaponsWithAttachments.Add(WINFO[i]);

                    }
                    else if(!WINFO[i].fullModed)
                    {
                        LockedWeaponsWithAttachments.Add(WINFO[i]);
                    }
                }
                // Unlocked weapons below level 5 can be upgraded. Locked ones join LockedWeapon at
                // any level, and an unlocked weapon at level 5 joins neither pool.
                if (!WINFO[i].weaponinscrool.locked && WINFO[i].weaponinscrool.wlevel != 5)
                {

                    UnlockedWeaponNotMaxLvl.Add(WINFO[i]);
                }
                else if (WINFO[i].weaponinscrool.locked)
                {
                    LockedWeapon.Add(WINFO[i]);
                }
            }

        }
        else
        {
            for (int i = 0; i < WINFO.Length; i++)
            {

                if (WINFO[i].TuriAttachmentus)
                {


                    if (!WINFO[i].weaponinscrool.locked)
                    {

                        UnlockedWeaponsWithAttachments.Add(WINFO[i]);


                    }
                    else
                    {
                        LockedWeaponsWithAttachments.Add(WINFO[i]);
                    }
                }
                if (!WINFO[i].weaponinscrool.locked && WINFO[i].weaponinscrool.wlevel != 5)
                {

                    UnlockedWeaponNotMaxLvl.Add(WINFO[i]);
                }
                else if (WINFO[i].weaponinscrool.locked)
                {
                    LockedWeapon.Add(WINFO[i]);
                }

            }
        }
        

    }
        

    /// <summary>
    /// Random.Range with int bounds excludes the maximum, so with 3 entries rn is 0, 1 or 2. The
    /// returned string comes from the chosen weapon or from the locked-pool fallback, which yields
    /// null when both pools are empty.
    /// </summary>
    public string UnlockRandomAttachmentFromBoughtWeapon()
    {
        if (UnlockedWeaponsWithAttachments.Count != 0)
        {
            int rn = Random.Range(0, UnlockedWeaponsWithAttachments.Count);
            return UnlockedWeaponsWithAttachments[rn].UnlockRandomMod();

        }
        else
        {
            return UnlockRandomAttachmentFromNotBoughtWeaponYet();
        }

       
    }
    string UnlockRandomAttachmentFromNotBoughtWeaponYet()
    {
        if (LockedWeaponsWithAttachments.Count != 0)
        {
            int rn = Random.Range(0, LockedWeaponsWithAttachments.Count);
            return LockedWeaponsWithAttachments[rn].UnlockRandomModWeaponLocked();

        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Same pattern for levels: an unlocked weapon below level 5 first, then a locked weapon, else
    /// null.
    /// </summary>
    public string UpgradeRandomUnlockedWeapon()
    {
        if (UnlockedWeaponNotMaxLvl.Count != 0)
        {
            int rn = Random.Range(0, UnlockedWeaponNotMaxLvl.Count);
            return UnlockedWeaponNotMaxLvl[rn].UpgradeWeaponFromSlots();

        }
        else
        {
            return UpgradeRandomLockedWeapon();
        }

    }

    string UpgradeRandomLockedWeapon()
    {
        if (LockedWeapon.Count != 0)
        {
            int rn = Random.Range(0, LockedWeapon.Count);
            return LockedWeapon[rn].UpgradeWeaponFromSlots();

        }
        else
        {

            return null;
        }
    }


    /// <summary>
    /// Saves under the same key names that Start loads, so renaming a key on one side breaks the
    /// round trip. Only attachment-capable weapons are written.
    /// </summary>
    void OnDestroy()
    {

        for (int i = 0; i < WINFO.Length; i++)
        {

            if (WINFO[i].TuriAttachmentus)
            {

                SaveLoadManager.SaveBool(WINFO[i].ACheck, "ACheck" + WINFO[i].Id.ToString());

                SaveLoadManager.SaveBool(WINFO[i].BCheck, "BCheck" + WINFO[i].Id.ToString());

                SaveLoadManager.SaveBool(WINFO[i].CCheck, "CCheck" + WINFO[i].Id.ToString());

                SaveLoadManager.SaveBool(WINFO[i].DCheck, "DCheck" + WINFO[i].Id.ToString());

                SaveLoadManager.SaveBool(WINFO[i].fullModed, "fullModed" + WINFO[i].Id.ToString());

                SaveLoadManager.SaveBool(WINFO[i].AModLocked, "AModLocked" + WINFO[i].Id.ToString());

                SaveLoadManager.SaveBool(WINFO[i].BModLocked, "BModLocked" + WINFO[i].Id.ToString());

                SaveLoadManager.SaveBool(WINFO[i].CModLocked, "CModLocked" + WINFO[i].Id.ToString());

                SaveLoadManager.SaveBool(WINFO[i].DModLocked, "DModLocked" + WINFO[i].Id.ToString());

            }

        }
    }
        }
