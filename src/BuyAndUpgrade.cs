/*
 * Shows one weapon's buy or upgrade button with its price in teeth and fangs, and charges that
 * price when the player confirms. UpdateWeaponPriceAndStuff reads level, locked state and prices
 * from weaponinfo, caches the prices in PriceToPayTeeth and PriceToPayFangs, and fills both the
 * main labels and the popup labels. PopUp opens the confirmation, and PopUpYes charges the cached
 * prices from money, then unlocks or levels the weapon and updates the MasterInWeapons lists.
 * PopUpYes ends by calling UpdateWeaponInfo and UpdateWeaponPriceAndStuff, so the screen moves on
 * to the next price. UpdateWeaponPriceAndStuff must have run before PopUpYes, or it charges
 * whatever the price fields held before.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BuyAndUpgrade : MonoBehaviour {

	[Header("- Scripts -")]
	public WeaponINFO weaponinfo;
	public MasterInWeapons MasterInWeapons;
	public Money money;

	[Header("- Button and Price -")]
	public GameObject Button;
	public Text buttonname;
	public Text PriceTeeth;
	public Text PriceFangs;

	[Header("- Weapon Info -")]
	public int PriceToPayTeeth;
	public int PriceToPayFangs;

	[Header("- PopUp Single -")]
	public GameObject popupSingle;
	public Text popupNameSingle;
	public Text popupPriceToothSingle;
	public Text popupPriceFangsSingle;

	[Header("- Lock -")]
	public GameObject LockMain;

    public UISFX uiSFX;

	/// <summary>
	/// Picks one branch by level and locked state: a locked weapon at level 1 gets "Buy" and the
	/// lock overlay, levels 1 to 4 otherwise get "Upgrade", and level 5 or more hides the button. A
	/// level below 1 matches no branch and leaves the UI as it was.
	/// </summary>
	public void UpdateWeaponPriceAndStuff() {
		if (weaponinfo == null) {
			return;
		}

		if (weaponinfo.level == 1 && weaponinfo.locked) {
			Button.SetActive(true);
			PriceToPayFangs = weaponinfo.priceOfFangs;
			PriceToPayTeeth = weaponinfo.priceOfTeeth;
			buttonname.text = "Buy";
			LockMain.SetActive(true);
			// A price in one currency shows that label alone; a price in both shows both, as
			// PopUpYes charges both.
			if (PriceToPayFangs == 0) {
			PriceFangs.gameObject.SetActive(false);
			PriceTeeth.gameObject.SetActive(true);

			popupPriceToothSingle.gameObject.SetActive(true);;
			popupPriceFangsSingle.gameObject.SetActive(false);

			PriceTeeth.text = ConvertNumber(PriceToPayTeeth);
			popupPriceToothSingle.text = ConvertNumber(PriceToPayTeeth);
			} else if (PriceToPayTeeth == 0) {
				PriceFangs.gameObject.SetActive(true);
				PriceTeeth.gameObject.SetActive(false);

				popupPriceToothSingle.gameObject.SetActive(false);
				popupPriceFangsSingle.gameObject.SetActive(true);

				PriceFangs.text = ConvertNumber(PriceToPayFangs);
				popupPriceFangsSingle.text = ConvertNumber(PriceToPayFangs);
			} else {
				ShowBothPrices();
			}
		} else if (weaponinfo.level == 1) {
			Button.SetActive(true);
			LockMain.SetActive(false);
			PriceToPayFangs = weaponinfo.priceOfFangs;
			PriceToPayTeeth = weaponinfo.priceOfTeeth;
			buttonname.text = "Upgrade";
			LockMain.SetActive(false);
			if (PriceToPayFangs == 0) {
				PriceFangs.gameObject.SetActive(false);
				PriceTeeth.gameObject.SetActive(true);
				popupPriceToothSingle.gameObject.SetActive(true);
				popupPriceFangsSingle.gameObject.SetActive(false);
				PriceTeeth.text = ConvertNumber(PriceToPayTeeth);
				popupPriceToothSingle.text = ConvertNumber(PriceToPayTeeth);
				
			} else if (PriceToPayTeeth == 0) {
				PriceFangs.gameObject.SetActive(true);
				PriceTeeth.gameObject.SetActive(false);
				popupPriceToothSingle.gameObject.SetActive(false);
				popupPriceFangsSingle.gameObject.SetActive(true);
				PriceFangs.text = ConvertNumber(PriceToPayFangs);
				popupPriceFangsSingle.text = ConvertNumber(PriceToPayFangs);
			} else {
				ShowBothPrices();
			}
		} else if (weaponinfo.level == 2) {
			Button.SetActive(true);
			LockMain.SetActive(false);
			PriceToPayFangs = weaponinfo.priceOfFangs;
			PriceToPayTeeth = weaponinfo.priceOfTeeth;
			buttonname.text = "Upgrade";
			LockMain.SetActive(false);
			if (PriceToPayFangs == 0) {
				PriceFangs.gameObject.SetActive(false);
				PriceTeeth.gameObject.SetActive(true);
				popupPriceToothSingle.gameObject.SetActive(true);
				popupPriceFangsSingle.gameObject.SetActive(false);
				PriceTeeth.text = ConvertNumber(PriceToPayTeeth);
				popupPriceToothSingle.text = ConvertNumber(PriceToPayTeeth);
				
			} else if (PriceToPayTeeth == 0) {
				PriceFangs.gameObject.SetActive(true);
				PriceTeeth.gameObject.SetActive(false);
				popupPriceToothSingle.gameObject.SetActive(false);
				popupPriceFangsSingle.gameObject.SetActive(true);
				PriceFangs.text = ConvertNumber(PriceToPayFangs);
				popupPriceFangsSingle.text = ConvertNumber(PriceToPayFangs);
			} else {
				ShowBothPrices();
			}
		} else if (weaponinfo.level == 3) {
			Button.SetActive(true);
			LockMain.SetActive(false);
			PriceToPayFangs = weaponinfo.priceOfFangs;
			PriceToPayTeeth = weaponinfo.priceOfTeeth;
			buttonname.text = "Upgrade";
			LockMain.SetActive(false);
			if (PriceToPayFangs == 0) {
				PriceFangs.gameObject.SetActive(false);
				PriceTeeth.gameObject.SetActive(true);
				popupPriceToothSingle.gameObject.SetActive(true);
				popupPriceFangsSingle.gameObject.SetActive(false);
				PriceTeeth.text = ConvertNumber(PriceToPayTeeth);
				popupPriceToothSingle.text = ConvertNumber(PriceToPayTeeth);
				
			} else if (PriceToPayTeeth == 0) {
				PriceFangs.gameObject.SetActive(true);
				PriceTeeth.gameObject.SetActive(false);
				popupPriceToothSingle.gameObject.SetActive(false);
				popupPriceFangsSingle.gameObject.SetActive(true);
				PriceFangs.text = ConvertNumber(PriceToPayFangs);
				popupPriceFangsSingle.text = ConvertNumber(PriceToPayFangs);
			} else {
				ShowBothPrices();
			}
		} else if (weaponinfo.level == 4) {
			Button.SetActive(true);
			LockMain.SetActive(false);
			PriceToPayFangs = weaponinfo.priceOfFangs;
			PriceToPayTeeth = weaponinfo.priceOfTeeth;
			

			buttonname.text = "Upgrade";
			LockMain.SetActive(false);
			if (PriceToPayFangs == 0) {
				PriceFangs.gameObject.SetActive(false);
				PriceTeeth.gameObject.SetActive(true);
				popupPriceToothSingle.gameObject.SetActive(true);
				popupPriceFangsSingle.gameObject.SetActive(false);
				PriceTeeth.text = ConvertNumber(PriceToPayTeeth);
				popupPriceToothSingle.text = ConvertNumber(PriceToPayTeeth);

			} else if (PriceToPayTeeth == 0) {
				PriceFangs.gameObject.SetActive(true);
				PriceTeeth.gameObject.SetActive(false);
				popupPriceToothSingle.gameObject.SetActive(false);
				popupPriceFangsSingle.gameObject.SetActive(true);
				PriceFangs.text = ConvertNumber(PriceToPayFangs);
				popupPriceFangsSingle.text = ConvertNumber(PriceToPayFangs);
			} else {
				ShowBothPrices();
			}
		} else if (weaponinfo.level >= 5) {
            Button.SetActive(false);
            LockMain.SetActive(false);
            PriceFangs.gameObject.SetActive(false);
            PriceTeeth.gameObject.SetActive(false);
		}            
	}

	/// <summary>
	/// A price in both currencies shows both labels.
	/// </summary>
	void ShowBothPrices() {
		PriceFangs.gameObject.SetActive(true);
		PriceTeeth.gameObject.SetActive(true);
		popupPriceToothSingle.gameObject.SetActive(true);
		popupPriceFangsSingle.gameObject.SetActive(true);
		PriceTeeth.text = ConvertNumber(PriceToPayTeeth);
		PriceFangs.text = ConvertNumber(PriceToPayFangs);
		popupPriceToothSingle.text = ConvertNumber(PriceToPayTeeth);
		popupPriceFangsSingle.text = ConvertNumber(PriceToPayFangs);
	}

	/// <summary>
	/// The title follows the locked flag; the prices in the popup are the ones
	/// UpdateWeaponPriceAndStuff already wrote.
	/// </summary>
	public void PopUp() {
		 if (weaponinfo.locked){
			popupNameSingle.text = "Purchase";
		} else {
			popupNameSingle.text = "Upgrade";
		}
        uiSFX.PlayFx(9);
        popupSingle.SetActive(true);
	}

	public void PopUpNo() {
		popupSingle.SetActive(false);
	}

	public void PopUpYes() {
		// Both balances must cover both cached prices, and a zero price always passes its half of
		// the test.
		if (money.Fangs >= PriceToPayFangs && money.Teeths >= PriceToPayTeeth) {
			money.Fangs -= PriceToPayFangs;
			money.Teeths -= PriceToPayTeeth;
			if (weaponinfo.locked) {
				// Unlocking does not change the level, so the weapon stays at level 1 and the
				// refresh below relabels the button "Upgrade".
				weaponinfo.Unlock();
				weaponinfo.locked = false;
				// Only weapons with attachments left to unlock move from the locked list to the
				// unlocked list.
				if (weaponinfo.TuriAttachmentus && !weaponinfo.fullModed)
				{
					MasterInWeapons.UnlockedWeaponsWithAttachments.Add(weaponinfo);
					MasterInWeapons.LockedWeaponsWithAttachments.Remove(weaponinfo);
				}
			} else {
				// The level is raised both on weaponinfo and on its weaponinscrool's wlevel,
				// keeping the two in step. Reaching 5 removes the weapon from
				// UnlockedWeaponNotMaxLvl, the same level at which UpdateWeaponPriceAndStuff hides
				// the button.
				weaponinfo.level++;
				weaponinfo.weaponinscrool.wlevel++;
				if(weaponinfo.level == 5) {
					MasterInWeapons.UnlockedWeaponNotMaxLvl.Remove(weaponinfo);
				}
			}
			popupSingle.SetActive(false);
			// The weapon info is refreshed before this screen, so the prices read next are those
			// of the new level.
			weaponinfo.UpdateWeaponInfo();
			UpdateWeaponPriceAndStuff();
		} else {
			// Nothing is charged; the popup stays open with only its title changed.
			popupNameSingle.text = "Not Enough";
		}
	}

	/// <summary>
	/// Picks a format by digit count, and the space in a format is a literal separator: 1234 gives
	/// "1 234", 56789 gives "56 789", 123456 gives "123 456". From 1,000,000 up it returns fixed
	/// error text instead of a number.
	/// </summary>
	private string ConvertNumber(int number) {
		if (number < 10) {
			return number.ToString("#");
		} else if (number > 9 && number < 100) {
			return number.ToString("##");
		} else if (number > 99 && number < 1000) {
			return number.ToString("###");
		} else if (number > 999 && number < 10000) {
			return number.ToString("# ###");
		} else if (number > 9999 && number < 100000) {
			return number.ToString("## ###");
		} else if (number > 99999 && number < 1000000) {
			return number.ToString("### ###");
		} else {
			return "Ups - Error";
		}
	}
}
