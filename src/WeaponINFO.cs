/*
 * Describes one weapon and acts as the active weapon while its object is enabled. OnEnable
 * registers it with MasterInWeapons, MODSMAIN and BuyAndUpgrade and pushes its mod flags to them.
 * UpdateWeaponInfo then reads lock state and level from its WeaponInScrool entry, picks stats and
 * price from weaponObject, syncs the attachment objects with the mod states in modscript, and
 * sends the stats through MasterInWeapons. The unlock and upgrade methods change this state and
 * keep the weapon lists on MasterInWeapons in step.
 */
using System.Collections.Generic;
using UnityEngine;

public class WeaponINFO : MonoBehaviour
{
    public string Name;

    public bool Melee;
    public bool Explosion;
    /// <summary>
    /// When true, UpgradeWeaponFromSlots moves this weapon into the unlocked-with-attachments list
    /// on unlock, unless fullModed is already set.
    /// </summary>
    public bool TuriAttachmentus;

    public int Id;
    public bool locked;
    public bool activatedonce;
    public bool fullModed;
    private bool unlock;

    
    [Header("- Levels -")]
    public WeaponObject[] weaponObject;
    /// <summary>
    /// One-based level: weaponObject[level - 1] holds its stats, so weaponObject needs at least as
    /// many entries as the highest level.
    /// </summary>
    public int level = 1;

    [Header("Stats")]
    public int Damage;
    public int Accuracy;
    public int ClipSize;
    public int FireRate;

    [Header("- Price Of Teeth -")]
    public int priceOfTeeth;
    public int priceOfFangs;

    /// <summary>
    /// Whether the weapon has mod A to D at all; copied to MasterInWeapons and modscript and used
    /// to pick unlock candidates.
    /// </summary>
    [Header("- Mods Stuff -")]
    public bool ModAYra;
    public bool ModBYra;
    public bool ModCYra;
    public bool ModDYra;

    /// <summary>
    /// True while a mod the weapon has is still locked; the UnlockRandomMod methods clear these one
    /// at a time.
    /// </summary>
    [Space(5)]
    public bool AModLocked = true;
    public bool BModLocked = true;
    public bool CModLocked = true;
    public bool DModLocked = true;

    [Space(5)]
    public bool ACheck;
    public bool BCheck;
    public bool CCheck;
    public bool DCheck;

    [Header("- Attachments -")]
    public GameObject mod1;
    public GameObject mod2;
    public GameObject mod3;
    public GameObject mod4;

    public GameObject mod1switch;
    public GameObject mod2switch;
    public GameObject mod3switch;
    public GameObject mod4switch;

    [Header ("- Scripts -")]
    public MODSMAIN modscript;
    public BuyAndUpgrade buyandupgrade;
    public WeaponInScrool weaponinscrool;
    public MasterInWeapons MasterInWeapons;

    [Header("- Mods Stuff -")]
    public bool ModACheck;
    public bool ModBCheck;
    public bool ModCCheck;
    public bool ModDCheck;

    [Header("Mod Names")]
    public string modA;
    public string modB;
    public string modC;
    public string modD;

    private int temp;

    /// <summary>
    /// Order matters here. modscript learns which mods exist and runs CheckIfWeaponHasMods before
    /// it receives the on states and runs SetModButtons. UpdateWeaponInfo recomputes this script's
    /// stats and prices before the BuyAndUpgrade refresh runs.
    /// </summary>
    private void OnEnable() {
        activatedonce = true;
        MasterInWeapons.name = Name;
        // The master melee and explosion flags are set only when exactly one of Melee and
        // Explosion is true; with both true, both flags are false.
        if (Melee == true && Explosion == false) {
            MasterInWeapons.melee = true;
        } else {
            MasterInWeapons.melee = false;
        }
        if (Explosion == true && Melee == false) {
            MasterInWeapons.explosion = true;
        } else {
            MasterInWeapons.explosion = false;
        }
        MasterInWeapons.WeaponScript = this;
        MasterInWeapons.ModAYra = ModAYra;
        MasterInWeapons.ModBYra = ModBYra;
        MasterInWeapons.ModCYra = ModCYra;
        MasterInWeapons.ModDYra = ModDYra;
        weaponinscrool.choosen = true;

        modscript.WeaponInfo = this;
        buyandupgrade.weaponinfo = this;
        modscript.ModAYra = ModAYra;
        modscript.ModBYra = ModBYra;
        modscript.ModCYra = ModCYra;
        modscript.ModDYra = ModDYra;
        modscript.CheckIfWeaponHasMods();
        // A locked weapon keeps its current ModACheck to ModDCheck instead of taking the saved A
        // to D checks.
        if (locked == false) {
            ModACheck = ACheck;
            ModBCheck = BCheck;
            ModCCheck = CCheck;
            ModDCheck = DCheck;
        }
        modscript.ModA = ModACheck;
        modscript.ModB = ModBCheck;
        modscript.ModC = ModCCheck;
        modscript.ModD = ModDCheck;
        modscript.SetModButtons();

        UpdateWeaponInfo();
        buyandupgrade.UpdateWeaponPriceAndStuff();
    }

    private void OnDisable()
    {
        weaponinscrool.choosen = false;

    }
    /// <summary>
    /// The local level is overwritten with wlevel from the scroll entry on each call.
    /// </summary>
    public void UpdateWeaponInfo() {

        locked = weaponinscrool.locked;
        level = weaponinscrool.wlevel;
        MasterInWeapons.level = level;

        // The stat layout depends on the weapon kind: guns use all four fields, melee fills only
        // Damage and FireRate, and explosives store radius in Accuracy and amount in ClipSize.
        // Melee is tested before Explosion, so a weapon flagged as both gets melee stats. Fields a
        // kind does not fill keep their previous values.
        if (Melee == false && Explosion == false) {
            Damage = weaponObject[level - 1].Damage;
            Accuracy = weaponObject[level - 1].Accuracy;
            ClipSize = weaponObject[level - 1].ClipSize;
            FireRate = weaponObject[level - 1].FireRate;
        } else if (Melee == true) {
            Damage = weaponObject[level - 1].MeleeDamage;
            FireRate = weaponObject[level - 1].AttSpeed;
        } else if (Explosion == true) {
            Damage = weaponObject[level - 1].explDamage;
            Accuracy  = weaponObject[level - 1].explRadius;
            ClipSize = weaponObject[level - 1].explAmount;
        }



        // A locked weapon shows its unlock price from the current level entry. An unlocked one
        // below level 5 shows the next level's entry as its upgrade price, so level 2 reads
        // weaponObject[2]. At level 5 the prices are left unchanged and weaponObject[level] is not
        // read.
        if (locked == true) {
            priceOfFangs = weaponObject[level - 1].Fangs;
            priceOfTeeth = weaponObject[level - 1].Teeth;
        }
        else if (level != 5) {
            priceOfFangs = weaponObject[level].Fangs;
            priceOfTeeth = weaponObject[level].Teeth;
        }

        // For each mod A to D, an on state shows the attachment object and hides its switch, and
        // an off state hides the attachment and shows the switch. If the mod is on but its
        // attachment object is missing, the check field is left as it was.
        if (modscript.ModA == true)
         {
             if (mod1 != null)
            { 
                mod1.SetActive(true);
                if (mod1switch != null)
                {
                    mod1switch.SetActive(false);
                }
                ModACheck = true;
            }
         } else if ( modscript.ModA == false && mod1 != false)
         {
            mod1.SetActive(false);
            if (mod1switch != null)
            {
                mod1switch.SetActive(true);
            }
            ModACheck = false;
         }
         
         if (modscript.ModB == true)
         {
            if (mod2 != null)
            {
                mod2.SetActive(true);
                if (mod2switch != null)
                {
                    mod2switch.SetActive(false);
                }
                ModBCheck = true;
            }
         } else if (modscript.ModB == false && mod2 != null)
         {
            mod2.SetActive(false);
            if (mod2switch != null)
            {
                mod2switch.SetActive(true);
            }
            ModBCheck = false;
         }
         
         if (modscript.ModC == true)
         {
            if (mod3 != null)
            {
                mod3.SetActive(true);
                if (mod3switch != null)
                {
                    mod3switch.SetActive(false);
                }
                ModCCheck = true;
            }
         } else if (modscript.ModC == false && mod3 != null)
         {
            mod3.SetActive(false);
            if (mod3switch != null)
            {
                mod3switch.SetActive(true);
            }
            ModCCheck = false;
         }
         
         if (modscript.ModD == true)
         {
            if (mod4 != null)
            {
                mod4.SetActive(true);
                if (mod4switch != null)
                {
                    mod4switch.SetActive(false);
                }
                ModDCheck = true;
            }
         } else if (modscript.ModD == false && mod4 != null)
         {
            mod4.SetActive(false);
            if (mod4switch != null)
            {
                mod4switch.SetActive(true);
            }
            ModDCheck = false;
         }

         // Base stats go to MasterInWeapons first so addmodstats can add its bonuses on top before
         // SendToWeaponStats; reversing these steps would drop the bonuses from what is sent.
         MasterInWeapons.Damage = Damage;
         MasterInWeapons.Accuracy = Accuracy;
         MasterInWeapons.ClipSize = ClipSize;
         MasterInWeapons.FireRate = FireRate;
        addmodstats();
        MasterInWeapons.SendToWeaponStats();
        

    }
    /// <summary>
    /// Adds 1 Accuracy for each of mods A, B and C and 2 ClipSize for mod D, on the master's copy
    /// only. For example, base Accuracy 3 with A and C on sends 5.
    /// </summary>
    private void addmodstats()
    {
        if (ModACheck)
        {
            MasterInWeapons.Accuracy += 1;
        }
        if (ModBCheck)
        {
            MasterInWeapons.Accuracy += 1;
        }
        if (ModCCheck)
        {
            MasterInWeapons.Accuracy += 1;
        }

        if (ModDCheck)
        {
            MasterInWeapons.ClipSize += 2;
        }
    }

    /// <summary>
    /// Builds candidates from the mods the weapon has that are still locked, then picks one
    /// uniformly, since Random.Range with int bounds excludes the upper bound. For example, A and D
    /// locked gives a count of 2 and an index of 0 or 1. It unlocks the pick and returns the weapon
    /// name and mod name joined by a space. With no candidates it logs and returns null.
    /// </summary>
    public string UnlockRandomMod() {
        List<string> ListOfMods = new List<string>();

        if (ModAYra == true && AModLocked == true) {
            ListOfMods.Add("A");
        }
        if (ModBYra == true && BModLocked == true) {
            ListOfMods.Add("B");
        }
        if (ModCYra == true && CModLocked == true) {
            ListOfMods.Add("C");
        }
        if (ModDYra == true && DModLocked == true) {
            ListOfMods.Add("D");
        }

        if (ListOfMods.Count != 0) {
            int RandomNumber = Random.Range(0, ListOfMods.Count);

            if (ListOfMods[RandomNumber] == "A") {
                AModLocked = false;
                ListOfMods.Remove("A");
                // The local list now holds only the other mods still locked, so zero means this
                // unlock finished the set and the weapon leaves UnlockedWeaponsWithAttachments.
                if (ListOfMods.Count <= 0) {
                    fullModed = true;
                    MasterInWeapons.UnlockedWeaponsWithAttachments.Remove(this);
                }
                return (Name + " " + modA);
            }
            else if (ListOfMods[RandomNumber] == "B") {
                BModLocked = false;
                ListOfMods.Remove("B");
                if (ListOfMods.Count <= 0) {
                    fullModed = true;
                    MasterInWeapons.UnlockedWeaponsWithAttachments.Remove(this);
                }
                return (Name + " " + modB);
            }
            else if (ListOfMods[RandomNumber] == "C") {
                CModLocked = false;
                ListOfMods.Remove("C");
                if (ListOfMods.Count <= 0) {
                    fullModed = true;
                    MasterInWeapons.UnlockedWeaponsWithAttachments.Remove(this);
                }
                return (Name + " " + modC);
            }
            else if (ListOfMods[RandomNumber] == "D") {
                DModLocked = false;
                ListOfMods.Remove("D");
                if (ListOfMods.Count <= 0) {
                    fullModed = true;
                    MasterInWeapons.UnlockedWeaponsWithAttachments.Remove(this);
                }
                return (Name + " " + modD);
            } else {
                print("Error - List == 0");
                return null;
            }
        } else {
            print("Error - List == 0");
            return null;
        }


        
    }
    /// <summary>
    /// Same selection as UnlockRandomMod, but a weapon whose last mod is unlocked leaves
    /// LockedWeaponsWithAttachments instead.
    /// </summary>
    public string UnlockRandomModWeaponLocked() {
        List<string> ListOfMods = new List<string>();

        if (ModAYra == true && AModLocked == true)
        {
            ListOfMods.Add("A");
        }
        if (ModBYra == true && BModLocked == true)
        {
            ListOfMods.Add("B");
        }
        if (ModCYra == true && CModLocked == true)
        {
            ListOfMods.Add("C");
        }
        if (ModDYra == true && DModLocked == true)
        {
            ListOfMods.Add("D");
        }

        if (ListOfMods.Count != 0) {
            int RandomNumber = Random.Range(0, ListOfMods.Count);

            if (ListOfMods[RandomNumber] == "A")
            {
                AModLocked = false;
                ListOfMods.Remove("A");
                if (ListOfMods.Count <= 0)
                {
                    fullModed = true;
                    MasterInWeapons.LockedWeaponsWithAttachments.Remove(this);
                }
                return(Name + " " + modA);
            }
            else if (ListOfMods[RandomNumber] == "B")
            {
                BModLocked = false;
                ListOfMods.Remove("B");
                if (ListOfMods.Count <= 0)
                {
                    fullModed = true;
                    MasterInWeapons.LockedWeaponsWithAttachments.Remove(this);
                }
                return (Name + " " + modB);
            }
            else if (ListOfMods[RandomNumber] == "C")
            {
                CModLocked = false;
                ListOfMods.Remove("C");
                if (ListOfMods.Count <= 0)
                {
                    fullModed = true;
                    MasterInWeapons.LockedWeaponsWithAttachments.Remove(this);
                }
                return (Name + " " + modC);
            }
            else if (ListOfMods[RandomNumber] == "D")
            {
                DModLocked = false;
                ListOfMods.Remove("D");
                if (ListOfMods.Count <= 0)
                {
                    fullModed = true;
                    MasterInWeapons.LockedWeaponsWithAttachments.Remove(this);
                }
                return (Name + " " + modD);
            } else {
                print("Error - Listas 0");
                return null;
            }
        } else {
            print("Error - Listas 0");
            return null;
        }


        
    }

    /// <summary>
    /// A locked weapon is unlocked, added to UnlockedWeaponNotMaxLvl and returns "+ " with its
    /// name. An unlocked one gains a level and returns its name and new level; going from 4 to 5
    /// returns the name plus " level 5" and removes it from UnlockedWeaponNotMaxLvl.
    /// </summary>
    public string UpgradeWeaponFromSlots() {
        string ReturnString;
        // Reads the lock from the scroll entry, not the local locked field, which only refreshes
        // in UpdateWeaponInfo.
        if (weaponinscrool.locked == true) {
            Unlock();
            locked = false;
            if (TuriAttachmentus == true && !fullModed)
            {
                // An unlocked weapon with attachments left to unlock moves from the locked list to
                // the unlocked list.
                MasterInWeapons.UnlockedWeaponsWithAttachments.Add(this);
                MasterInWeapons.LockedWeaponsWithAttachments.Remove(this);
            }
            ReturnString = ("+ " + Name);
            MasterInWeapons.UnlockedWeaponNotMaxLvl.Add(this);
            return (ReturnString);
        }
        else {
            // Both counters are raised so the next UpdateWeaponInfo, which copies wlevel back into
            // level, keeps the new value.
            level++;
            weaponinscrool.wlevel++;
            ReturnString = (Name + " level " + level);
            if (level >= 5) {
                MasterInWeapons.UnlockedWeaponNotMaxLvl.Remove(this);

            }
            return (ReturnString);
        }
    }
    public void Unlock() {
        weaponinscrool.Unlock();
    }

}
