/*
 * Links four mod toggles to one weapon's mod flags. Modes copies each toggle into ModA to ModD,
 * writes them into WeaponInfo's check flags, refreshes it and raises its weaponinscrool update
 * counter. CheckIfWeaponHasMods shows a toggle only when the weapon has that mod and it is
 * unlocked. SetModButtons pushes the stored flags back onto the toggles.
 */
using UnityEngine;
using UnityEngine.UI;

public class MODSMAIN : MonoBehaviour {
	public bool ModA = false,
				ModB = false,
				ModC = false,
				ModD = false;


	public bool ModAYra = false, ModBYra = false, ModCYra = false, ModDYra = false;
	public Toggle A, B, C, D;

	public WeaponINFO WeaponInfo;


	private void UpdateSwitches(){
		if (A.isOn) {
			ModA = true;
		} else {
			ModA = false;
		}

		if (B.isOn) {
			ModB = true;
		} else {
			ModB = false;
		}

		if (C.isOn) {
			ModC = true;
		} else {
			ModC = false;
		}

		if (D.isOn) {
			ModD = true;
		} else {
			ModD = false;
		}
		// Without a weapon the local flags still change but nothing is written or refreshed.
		if(WeaponInfo != null) {
			WeaponInfo.ACheck = ModA;
			WeaponInfo.BCheck = ModB;
			WeaponInfo.CCheck = ModC;
			WeaponInfo.DCheck = ModD;


			WeaponInfo.UpdateWeaponInfo();

		
			WeaponInfo.weaponinscrool.update++;
		}

		

		
	}

	/// <summary>
	/// The lock flags on WeaponInfo are read only for mods whose Yra flag is set; a mod without it
	/// stays hidden whatever its lock state.
	/// </summary>
	public void CheckIfWeaponHasMods() {
		if (!ModAYra) {
			A.gameObject.SetActive(false);
		} else if (ModAYra) {
			if (!WeaponInfo.AModLocked) {
				A.gameObject.SetActive(true);
			} else {
				A.gameObject.SetActive(false);
			}

		}

		if (!ModBYra) {
			B.gameObject.SetActive(false);
		} else if(ModBYra) {
			if(!WeaponInfo.BModLocked) {
				B.gameObject.SetActive(true);
			} else {
				B.gameObject.SetActive(false);
			}
		}

		if (!ModCYra) {
			C.gameObject.SetActive(false);
		} else if (ModCYra) {
			if(!WeaponInfo.CModLocked) {
				C.gameObject.SetActive(true);
			} else {
				C.gameObject.SetActive(false);
			}
		}

		if (!ModDYra) {
			D.gameObject.SetActive(false);
		} else if (ModDYra) {
            if (!WeaponInfo.DModLocked) {
                D.gameObject.SetActive(true);
            } else {
                D.gameObject.SetActive(false);
            }
        }
	}

	/// <summary>
	/// The toggles are set without firing their change events, so Modes does not write toggles
	/// still holding the previous weapon's state into this one.
	/// </summary>
	public void SetModButtons() {
		if (ModA) {
			A.SetIsOnWithoutNotify(true);
		} else {
			A.SetIsOnWithoutNotify(false);
		}

		if (ModB) {
			B.SetIsOnWithoutNotify(true);
		} else {
			B.SetIsOnWithoutNotify(false);
		}

		if (ModC) {
			C.SetIsOnWithoutNotify(true);
		} else {
			C.SetIsOnWithoutNotify(false);
		}

		if (ModD) {
			D.SetIsOnWithoutNotify(true);
		} else {
			D.SetIsOnWithoutNotify(false);
		}
	}

	/// <summary>
	/// The toggles' change callback: it reads all four toggles at once rather than only the one
	/// that changed.
	/// </summary>
	public void Modes() {
		
		UpdateSwitches();
	}
}
