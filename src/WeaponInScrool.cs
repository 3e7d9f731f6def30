/*
 * One weapon's entry in a scrolling list. It loads and saves the weapon's lock state and level
 * under keys built from numeris, shows the locker while locked, and refreshes the level label each
 * frame. Once the weapon is unlocked, it syncs its attachment images a single time with the mod
 * checks on the matching MasterInWeapons.WINFO entry.
 */
using UnityEngine;
using UnityEngine.UI;

public class WeaponInScrool : MonoBehaviour
{
    public bool locked, choosen, AModLocked, BModLocked, CModLocked, DModLocked;

    public int lockedAttachmentsCount;

    public int numeris;
    public string wname;

    public GameObject locker;
    public Text level;
    
    public int wlevel = 1;
    public GameObject mod1, mod2, mod3, mod4;
    public GameObject mod1c, mod2c, mod3c, mod4c;
    public GameObject mod1sw, mod2sw, mod3sw, mod4sw;

    public MasterInWeapons MasterinWeapons;
    public int update;
    void Awake() {
        // For numeris 24 the lock state is never loaded, so it keeps its serialized value; other
        // entries read keys such as "Weaponlock7" for numeris 7.
        if (numeris != 24) {
            if (SaveLoadManager.Exists("Weaponlock" + numeris.ToString())) {
                locked = SaveLoadManager.LoadBool("Weaponlock" + numeris.ToString());
            }
        }
        if (SaveLoadManager.Exists("Weaponlevel" + numeris.ToString())) {
            wlevel = SaveLoadManager.LoadInt("Weaponlevel" + numeris.ToString());
        }
        // Level 1 is shown for a locked weapon here, but Update replaces the label with wlevel on
        // the first frame.
        if (locked == true) {
            locker.SetActive(true);
            level.text = "Level 1";
        }
        if (locked == false) {
            locker.SetActive(false);
        }
        // Schedules one attachmentmanager run. While the weapon stays locked the counter is not
        // spent, so the sync happens on the first frame after Unlock.
        update = 1;
    }
    void OnDestroy() {
        SaveLoadManager.SaveBool(locked, "Weaponlock" + numeris.ToString());
        SaveLoadManager.SaveInt(wlevel, "Weaponlevel" + numeris.ToString());
    }

    void Update() {
        // The chosen entry pushes its level to MasterinWeapons every frame, so the master follows
        // wlevel changes.
        if (choosen == true) {
            MasterinWeapons.level = wlevel;
        }

        if (locked == false) {
           
            if (update > 0)
            {
                attachmentmanager();
                update--;
            }


            
        }
        level.text = "Level " + wlevel.ToString();
    }
    /// <summary>
    /// The change is only saved when OnDestroy writes the lock key.
    /// </summary>
    public void Unlock() {
        locker.SetActive(false);
        locked = false;
    }
    /// <summary>
    /// numeris is one-based here, so numeris 3 reads WINFO[2]. Each mod slot with both objects set
    /// shows its check image and hides the switch when the matching ACheck to DCheck is true, and
    /// does the reverse when it is false.
    /// </summary>
    private void attachmentmanager()
    {
     if (mod1 != null && mod1c != null)
     {
         if (MasterinWeapons.WINFO[numeris - 1].ACheck == true)
         {
             mod1c.SetActive(true);
            if (mod1sw != null)
            {
                mod1sw.SetActive(false);
            }
         } else 
         {
             mod1c.SetActive(false);
            if (mod1sw != null)
            {
                mod1sw.SetActive(true);
            }
         }
     }
     if (mod2 != null && mod2c != null)
     {
         if (MasterinWeapons.WINFO[numeris - 1].BCheck == true)
         {
             mod2c.SetActive(true);
            if (mod2sw != null)
            {
                mod2sw.SetActive(false);
            }
         } else 
         {
             mod2c.SetActive(false);
            if (mod2sw != null)
            {
                mod2sw.SetActive(true);
            }
         }
     }
     if (mod3 != null && mod3c != null)
     {
         if (MasterinWeapons.WINFO[numeris - 1].CCheck == true)
         {
             mod3c.SetActive(true);
            if (mod3sw != null)
            {
                mod3sw.SetActive(false);
            }
         } else 
         {
             mod3c.SetActive(false);
            if (mod3sw != null)
            {
                mod3sw.SetActive(true);
            }
         }
     }
     if (mod4 != null && mod4c != null)
     {
         if (MasterinWeapons.WINFO[numeris - 1].DCheck == true)
         {
             mod4c.SetActive(true);
            if (mod4sw != null)
            {
                mod4sw.SetActive(false);
            }
         } else 
         {
             mod4c.SetActive(false);
            if (mod4sw != null)
            {
                mod4sw.SetActive(true);
            }
         }
        

     }
    }
}
