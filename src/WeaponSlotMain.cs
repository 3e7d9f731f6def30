/*
 * Drives one numbered equipment slot that holds a weapon by its 1-based index into
 * MasterInWeapons.WINFO and Weapons, where 0 means empty. Start restores the lock state, index and
 * level through SaveLoadManager, reports the index to SlotOrder, and then calls
 * SlotOrder.InTheBeginningFromItself. Update redraws the empty, filled or locked look every frame,
 * and for a filled slot shows its model and copies its mod flags. AddWeapontoSlot places, replaces
 * or removes the weapon selected in MasterInWeapons, and lets SlotOrder accept or reject each
 * placement. OnDestroy saves the index and hands it to the WeaponBox found by tag.
 */
using UnityEngine;
using UnityEngine.UI;

public class WeaponSlotMain : MonoBehaviour 
{
	public bool locked;
	public int SlotId;
	/// <summary>
	/// This is a 1-based index into MasterInWeapons.WINFO and Weapons; 0 means the slot is empty.
	/// </summary>
	public int current;
	/// <summary>
	/// Holds the previous current during a placement attempt, so it can be restored if SlotOrder
	/// rejects the new weapon.
	/// </summary>
	private int lastcurrent;
	public GameObject[] Weapons;
    public WeaponINFO placedweapon;
	public GameObject Emptytxt,Lockobj;
	public Text name,level;
	public bool ACheck,BCheck,CCheck,DCheck;
	public MasterInWeapons MasterInWeapons;
    public SlotPurchaseManager slotpurchasemanager;
    private GameObject WeaponBoxe;
    public WeaponBox WeaponBoxee;
    public SlotOrderManager SlotOrder;

    [Header("- Slot Info -")]
    public int PriceToPayTeeth, PriceToPayFangs;
    public int wlevel = 1;
    /// <summary>
    /// This is the 1-based index of the model shown last; 1 is its reset value.
    /// </summary>
    public int lastweapon = 1;

    void Start()
	{	
		WeaponBoxe = GameObject.FindWithTag("WeaponBox");
        WeaponBoxee = WeaponBoxe.GetComponent<WeaponBox>();

		// Keys end in SlotId. For example, slot 3 reads "SlotLock3" and "Current3", and a saved
		// Current3 of 5 sets placedweapon to WINFO[4].
		if(SaveLoadManager.Exists("SlotLock" + SlotId.ToString()))
        {
            locked = SaveLoadManager.LoadBool("SlotLock" + SlotId.ToString());
        }
        if (SaveLoadManager.Exists("Current" + SlotId.ToString()))
        {
            current = SaveLoadManager.LoadInt("Current" + SlotId.ToString());
            if (current != 0)
            {
                placedweapon = MasterInWeapons.WINFO[current - 1];
            }
        }
        // The key is built from the weapon index current rather than SlotId, so this must run
        // after current is loaded.
        if (SaveLoadManager.Exists("Weaponlevel" + current.ToString()))
        {
            wlevel = SaveLoadManager.LoadInt("Weaponlevel" + current.ToString());
        }
		// The loaded index is pushed into SlotOrder before InTheBeginningFromItself runs.
		TellToOrderManager();
		SlotOrder.InTheBeginningFromItself();
	}
    
	void OnDestroy()
	{
        SaveLoadManager.SaveInt(current, "Current" + SlotId.ToString());
        SaveLoadManager.SaveInt(wlevel, "wlevel" + SlotId.ToString());
    
    // Copies current into the WeaponBox field matching this slot; a SlotId outside 1 to 8 writes
    // nothing.
    if (WeaponBoxee != null)
    {
      if (SlotId == 1)
      {
        WeaponBoxee.Slot1 = current;
      }
      if (SlotId == 2)
      {
        WeaponBoxee.Slot2 = current;
      }
      if (SlotId == 3)
      {
        WeaponBoxee.Slot3 = current;
      }
      if (SlotId == 4)
      {
        WeaponBoxee.Slot4 = current;
      }
      if (SlotId == 5)
      {
        WeaponBoxee.Slot5 = current;
      }
      if (SlotId == 6)
      {
        WeaponBoxee.Slot6 = current;
      }
      if (SlotId == 7)
      {
        WeaponBoxee.Slot7 = current;
      }
      if (SlotId == 8)
      {
        WeaponBoxee.Slot8 = current;
      }
    }
	}

    // Update is called once per frame
    void Update()
    {
		if(current==0 && !locked) 
        {
            Emptytxt.SetActive(true);
            name.text = "Slot " + SlotId.ToString();
            level.gameObject.SetActive(false);
            Lockobj.SetActive(false);
		}
        else if (current > 0 && !locked)
        {
            Emptytxt.SetActive(false);
            Lockobj.SetActive(false);
        }

		// CheckWeapon and ModCheck run every frame while the slot is filled, so model, labels and
		// flags track placedweapon continuously.
		if(current!=0)
        {
			CheckWeapon();
			ModCheck();
		}

		// This block runs after the others, so a locked slot always ends the frame showing the
		// lock and the "Slot N" label.
		if (locked)
        {
			Lockobj.SetActive(true);
			Emptytxt.SetActive(false);
			name.text = "Slot " + SlotId.ToString();
			level.gameObject.SetActive(false);
        }
    }
	
	public void AddWeapontoSlot()
	{
        if (locked)
        {
			// The purchase manager gets a reference to this slot before it appears, so it knows
			// which slot to unlock.
			slotpurchasemanager.weaponslotmain = this;
            slotpurchasemanager.Appear();
        }
        else
        {
            // Clicking with the weapon already in this slot takes the else branch below and
            // empties the slot.
            if (current != MasterInWeapons.nr)
            {
                if (!MasterInWeapons.WeaponScript.locked)
                {
					lastcurrent = current;
                    current = MasterInWeapons.nr;
                    // The candidate index reaches SlotOrder before CheckSlots, so the check sees
                    // it. If OK is false, current goes back to lastcurrent and placedweapon keeps
                    // its old weapon.
                    TellToOrderManager();
                    SlotOrder.CheckSlots();
                    if (SlotOrder.OK)

                    {
                        placedweapon = MasterInWeapons.WeaponScript;
                    }

                    else
						current = lastcurrent;

                }
                else
                {
                    SlotOrder.ErrorSound();
                }
            }
            else
                {
                    if (SlotId == 1)
                    {
                        SlotOrder.Slot1 = 0;
                        SlotOrder.lastSlot1 = 0;
                    }
                    else if (SlotId == 2)
                    {
                        SlotOrder.Slot2 = 0;
                        SlotOrder.lastSlot2 = 0;
                    }
                    else if (SlotId == 3)
                    {
                        SlotOrder.Slot3 = 0;
                        SlotOrder.lastSlot3 = 0;
                    }
                    else if (SlotId == 4)
                    {
                        SlotOrder.Slot4 = 0;
                        SlotOrder.lastSlot4 = 0;
                    }
                    else if (SlotId == 5)
                    {
                        SlotOrder.Slot5 = 0;
                        SlotOrder.lastSlot5 = 0;
                    }
                    else if (SlotId == 6)
                    {
                        SlotOrder.Slot6 = 0;
                        SlotOrder.lastSlot6 = 0;
                    }
                    else if (SlotId == 7)
                    {
                        SlotOrder.Slot7 = 0;
                        SlotOrder.lastSlot7 = 0;
                    }
                    else if (SlotId == 8)
                    {
                        SlotOrder.Slot8 = 0;
                        SlotOrder.lastSlot8 = 0;
                    }
                    // Hides the model by lastweapon and then resets lastweapon to 1. The next
                    // placement therefore makes CheckWeapon hide Weapons[0] before it shows the
                    // new model.
                    Weapons[lastweapon - 1].SetActive(false);
                    current = 0;
                    lastcurrent = 0;
                    lastweapon = 1;
                    placedweapon = null;
                name.text = "Slot " + SlotId.ToString();
                level.gameObject.SetActive(false);
                SlotOrder.ClickSound();

                }
            }
        }


    public void CheckWeapon()
	{
		
		// For example, with lastweapon 2 and current 4, Weapons[1] is hidden, Weapons[3] is shown
		// and lastweapon becomes 4.
		if (current!=lastweapon && lastweapon!=0) 
		{	
			Weapons[lastweapon-1].SetActive(false);
		}

		if (current!=0) 
			Weapons[current-1].SetActive(true);
		
		lastweapon = current;

		ForWeaponAppear();
	}

	private void ForWeaponAppear()
	{
		level.gameObject.SetActive(true);

		if (placedweapon != null) 
		{
			// The level label uses placedweapon.level once activatedonce is set, and before that
			// the saved wlevel.
			if (placedweapon.activatedonce)
            {
                level.text = "Level " + placedweapon.level;
            }
            else
            {
                level.text = "Level " + wlevel;
            }
            name.text = placedweapon.name;
        }
	}

    private void ModCheck()
    {
        // When placedweapon is null, the four flags keep their previous values.
        if (placedweapon != null)
        {
            if (placedweapon.ACheck)
            {
                ACheck = true;
            }

            else ACheck = false;

            if (placedweapon.BCheck)
            {
                BCheck = true;
            }

            else BCheck = false;

            if (placedweapon.CCheck)
            {
                CCheck = true;
            }

            else CCheck = false;

            if (placedweapon.DCheck)
            {
                DCheck = true;
            }

            else DCheck = false;
        }
    }

    /// <summary>
    /// Maps SlotId to the matching SlotOrder field; ids outside 1 to 8 are ignored.
    /// </summary>
    private void TellToOrderManager()
    {
        if (SlotId == 1)
        {
            SlotOrder.Slot1 = current;
        }
        else if (SlotId == 2)
        {
            SlotOrder.Slot2 = current;
        }
        else if (SlotId == 3)
        {
            SlotOrder.Slot3 = current;
        }
        else if (SlotId == 4)
        {
            SlotOrder.Slot4 = current;
        }
        else if (SlotId == 5)
        {
            SlotOrder.Slot5 = current;
        }
        else if (SlotId == 6)
        {
            SlotOrder.Slot6 = current;
        }
        else if (SlotId == 7)
        {
            SlotOrder.Slot7 = current;
        }
        else if (SlotId == 8)
        {
            SlotOrder.Slot8 = current;
        }
    }
}
