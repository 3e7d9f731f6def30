/*
 * Sets up the loadout at scene start from the WeaponBox. Each candidate in WeaponsToChoose whose
 * weaponId equals one of the box's Slot1–Slot8 gets that slot number and is activated. Its saved
 * A–D upgrade flags are then loaded from SaveLoadManager.
 */
using UnityEngine;

public class WeaponChooser : MonoBehaviour {

	private GameObject Weaponboxe;
	public WeaponBox WeaponBoxee;
	public WeaponMainScript WeaponMainScriptee;
	
	
	public ManoWeaponScript[] WeaponsToChoose;
	
	/// <summary>
	/// Runs in Awake so slot numbers and saved upgrades are set before WeaponMainScript uses them;
	/// reads the kept WeaponBox, or else a "WeaponBox"-tagged object.
	/// </summary>
	void Awake () {

		// The static WeaponBox.WeaponBoxe is used first and the tag search is the fallback; if
		// neither finds a box, the GetComponent call on the next line throws.
		Weaponboxe = WeaponBox.WeaponBoxe != null ? WeaponBox.WeaponBoxe.gameObject : GameObject.FindGameObjectWithTag("WeaponBox");
		WeaponBoxee = Weaponboxe.GetComponent<WeaponBox>();

		// The eight checks are independent: a weapon matching several slots is activated each time
		// and ends with the highest matching slot number. Weapons matching no slot are left
		// untouched here.
		foreach (ManoWeaponScript Go in WeaponsToChoose) { 

    		// A slot value of 0 or less means empty, so that slot matches no weapon, not even one
    		// whose weaponId is 0.
    		if (WeaponBoxee.Slot1 > 0 && Go.weaponId == WeaponBoxee.Slot1)             	{
				Go.Slot = 1;	
						
				Go.gameObject.SetActive( true );
				// Only the A key is tested. The four keys share the weapon id suffix, so weaponId
				// 7 reads ACheck7, BCheck7, CCheck7 and DCheck7. Without saved data, A–D keep
				// their current values.
				if(SaveLoadManager.Exists("ACheck"+Go.weaponId.ToString())){
					Go.A = SaveLoadManager.LoadBool("ACheck"+Go.weaponId.ToString());
					Go.B = SaveLoadManager.LoadBool("BCheck"+Go.weaponId.ToString());
					Go.C = SaveLoadManager.LoadBool("CCheck"+Go.weaponId.ToString());
					Go.D = SaveLoadManager.LoadBool("DCheck"+Go.weaponId.ToString());
				}
			}
			if (WeaponBoxee.Slot2 > 0 && Go.weaponId == WeaponBoxee.Slot2)             	{
				Go.Slot = 2;
				Go.gameObject.SetActive( true );
				if(SaveLoadManager.Exists("ACheck"+Go.weaponId.ToString())){
					Go.A = SaveLoadManager.LoadBool("ACheck"+Go.weaponId.ToString());
					Go.B = SaveLoadManager.LoadBool("BCheck"+Go.weaponId.ToString());
					Go.C = SaveLoadManager.LoadBool("CCheck"+Go.weaponId.ToString());
					Go.D = SaveLoadManager.LoadBool("DCheck"+Go.weaponId.ToString());
				}				
			}
			if (WeaponBoxee.Slot3 > 0 && Go.weaponId == WeaponBoxee.Slot3)             	{
				Go.Slot = 3;
				Go.gameObject.SetActive( true );
				if(SaveLoadManager.Exists("ACheck"+Go.weaponId.ToString())){
					Go.A = SaveLoadManager.LoadBool("ACheck"+Go.weaponId.ToString());
					Go.B = SaveLoadManager.LoadBool("BCheck"+Go.weaponId.ToString());
					Go.C = SaveLoadManager.LoadBool("CCheck"+Go.weaponId.ToString());
					Go.D = SaveLoadManager.LoadBool("DCheck"+Go.weaponId.ToString());
				}				
			}			
			if (WeaponBoxee.Slot4 > 0 && Go.weaponId == WeaponBoxee.Slot4)             	{
				Go.Slot = 4;
				Go.gameObject.SetActive( true );
				if(SaveLoadManager.Exists("ACheck"+Go.weaponId.ToString())){
					Go.A = SaveLoadManager.LoadBool("ACheck"+Go.weaponId.ToString());
					Go.B = SaveLoadManager.LoadBool("BCheck"+Go.weaponId.ToString());
					Go.C = SaveLoadManager.LoadBool("CCheck"+Go.weaponId.ToString());
					Go.D = SaveLoadManager.LoadBool("DCheck"+Go.weaponId.ToString());
				}				
			}
			if (WeaponBoxee.Slot5 > 0 && Go.weaponId == WeaponBoxee.Slot5)             	{
				Go.Slot = 5;
				Go.gameObject.SetActive( true );
				if(SaveLoadManager.Exists("ACheck"+Go.weaponId.ToString())){
					Go.A = SaveLoadManager.LoadBool("ACheck"+Go.weaponId.ToString());
					Go.B = SaveLoadManager.LoadBool("BCheck"+Go.weaponId.ToString());
					Go.C = SaveLoadManager.LoadBool("CCheck"+Go.weaponId.ToString());
					Go.D = SaveLoadManager.LoadBool("DCheck"+Go.weaponId.ToString());
				}
			}
			if (WeaponBoxee.Slot6 > 0 && Go.weaponId == WeaponBoxee.Slot6)             	{
				Go.Slot = 6;
				Go.gameObject.SetActive( true );
				if(SaveLoadManager.Exists("ACheck"+Go.weaponId.ToString())){
					Go.A = SaveLoadManager.LoadBool("ACheck"+Go.weaponId.ToString());
					Go.B = SaveLoadManager.LoadBool("BCheck"+Go.weaponId.ToString());
					Go.C = SaveLoadManager.LoadBool("CCheck"+Go.weaponId.ToString());
					Go.D = SaveLoadManager.LoadBool("DCheck"+Go.weaponId.ToString());
				}				
			}
			if (WeaponBoxee.Slot7 > 0 && Go.weaponId == WeaponBoxee.Slot7)             	{
				Go.Slot = 7;
				Go.gameObject.SetActive( true );
				if(SaveLoadManager.Exists("ACheck"+Go.weaponId.ToString())){
					Go.A = SaveLoadManager.LoadBool("ACheck"+Go.weaponId.ToString());
					Go.B = SaveLoadManager.LoadBool("BCheck"+Go.weaponId.ToString());
					Go.C = SaveLoadManager.LoadBool("CCheck"+Go.weaponId.ToString());
					Go.D = SaveLoadManager.LoadBool("DCheck"+Go.weaponId.ToString());
				}				
			}
			if (WeaponBoxee.Slot8 > 0 && Go.weaponId == WeaponBoxee.Slot8)             	{
				Go.Slot = 8;
				Go.gameObject.SetActive( true );
				if(SaveLoadManager.Exists("ACheck"+Go.weaponId.ToString())){
					Go.A = SaveLoadManager.LoadBool("ACheck"+Go.weaponId.ToString());
					Go.B = SaveLoadManager.LoadBool("BCheck"+Go.weaponId.ToString());
					Go.C = SaveLoadManager.LoadBool("CCheck"+Go.weaponId.ToString());
					Go.D = SaveLoadManager.LoadBool("DCheck"+Go.weaponId.ToString());
				}
				
			}
		}
	}
}
