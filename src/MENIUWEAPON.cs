/*
 * Shows one weapon from Weapons at a time, by 1-based number, and passes that number to
 * masterinweapons.
 */
using UnityEngine;

public class MENIUWEAPON : MonoBehaviour {
	public int weaponNr;

	public GameObject[] Weapons;
    public MasterInWeapons masterinweapons;

    public UISFX uiSFX;

    /// <summary>
    /// Starts at 5, so the fifth entry is hidden first.
    /// </summary>
    private int lastwaepon = 5;

     void WeaponUpdate() {
        masterinweapons.nr = weaponNr;
		

		if (weaponNr != lastwaepon) {
			Weapons[lastwaepon-1].SetActive(false);
		}
		Weapons[weaponNr-1].SetActive(true);
		lastwaepon = weaponNr;
        
	}

	public void WeaponAppear(int weapon) {
        if (lastwaepon != weapon) {
            uiSFX.PlayFx(10);
            weaponNr = weapon;
            WeaponUpdate();
        }
	}
}
