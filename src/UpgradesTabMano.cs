/*
 * Runs a tab of upgrades in which ID selects an entry of Upgrades. Next recolors the entry names
 * and redraws the big prices from the buy, upgrade and max flags and the two price fields.
 * PurchasePopUp opens the single popup for a teeth-only price or the double popup when fangs are
 * also due. Purchase charges through money.SubstractMoney, raises the selected upgrade's level and
 * calls its Button. Start selects the third entry by calling its Button.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class UpgradesTabMano : MonoBehaviour {
	[Header("- Stuff -")]
	public Money money;
	public int ID;
	private int lastID;
	public UpgradesTabUpgrades[] Upgrades;
	public Text name;
	public Text description;
	public Text price;
	public GameObject button;
	public int priceOfTooth;
	public int priceOfFangs;


	[Header("- State -")]
	public bool buy, upgrade, max;
	public Text buttonText;
	public Slider levelSlider;

	[Header("- Main Price -")]
	public Text FangsBig;
	public Text ToothBig;

	[Header("- PopUp Single -")]
	public GameObject popupSingle;
	public Text popupNameSingle;
	public Text popupPriceToothSingle;

	[Header("- PopUp Double -")]
	public GameObject popupDouble;
	public Text popupNameDouble;
	public Text popupPriceToothDouble;
	public Text popupPriceFangsDouble;
	

	public Color sviesi,tamsi;

	/// <summary>
	/// Needs at least three entries in Upgrades.
	/// </summary>
	void Start() {
		Upgrades[2].Button();
	}
	/// <summary>
	/// lastID starts at 0, so the first call darkens entry 0 before lighting the selected one.
	/// </summary>
	public void Next() {
		Upgrades[lastID].nameText.color = tamsi;
		Upgrades[ID].nameText.color = sviesi;
		lastID = ID;
		UpdateBigPrices();
	}

	public void PurchasePopUp() {
		// At max the popup is not opened; the button is hidden instead.
		if (!max) {
			if (priceOfFangs == 0) {
			if (upgrade) {
				popupNameSingle.text = "Upgrade";
			} else if (buy) {
				popupNameSingle.text = "Purchase";
			}
			popupPriceToothSingle.text = ConvertNumber(priceOfTooth);
			popupSingle.SetActive(true);
		} else if (priceOfFangs > 0) {
			if (upgrade) {
				popupNameDouble.text = "Upgrade";
			} else if (buy) {
				popupNameDouble.text = "Purchase";
			}
			popupPriceToothDouble.text = ConvertNumber(priceOfTooth);
			popupPriceFangsDouble.text = ConvertNumber(priceOfFangs);
			popupDouble.SetActive(true);
		}
		} else {
			button.SetActive(false);
		}
		
	}

	public void PopUpExit() {
		popupSingle.SetActive(false);
		popupDouble.SetActive(false);
	}

	/// <summary>
	/// SubstractMoney takes fangs first, then teeth, as the teeth-only call passes (0,
	/// priceOfTooth). A negative fangs price matches neither branch, so nothing happens.
	/// </summary>
	public void Purchase() {
		if (priceOfFangs == 0) {
			// Only teeth are checked here, since no fangs are due.
			if (money.Teeths >= priceOfTooth) {
				money.SubstractMoney(0, priceOfTooth);
				PopUpExit();
				Upgrades[ID].level += 1;
				Upgrades[ID].Button();
			} else {
				popupNameSingle.text = "Not Enough";
			}
		} else if (priceOfFangs > 0) {
			if (money.Teeths >= priceOfTooth && money.Fangs >= priceOfFangs) {
				money.SubstractMoney(priceOfFangs, priceOfTooth);
				PopUpExit();
				Upgrades[ID].level += 1;
				Upgrades[ID].Button();
			} else {
				popupNameDouble.text = "Not Enough";
			}
		}
	}

	private void UpdateBigPrices() {
		// upgrade is tested before buy, so it wins if both are set; max is used only when neither
		// is.
		if (upgrade) {
			button.SetActive(true);
			buttonText.text = "Upgrade";
			ToothBig.gameObject.SetActive(true);
			if (priceOfFangs == 0) {
				FangsBig.gameObject.SetActive(false);
			} else {
				FangsBig.gameObject.SetActive(true);
			}
			FangsBig.text= ConvertNumber(priceOfFangs);
			ToothBig.text = ConvertNumber(priceOfTooth);
		} else if (buy) {
			button.SetActive(true);
			buttonText.text = "Buy";
			ToothBig.gameObject.SetActive(true);
			if (priceOfFangs == 0) {
				FangsBig.gameObject.SetActive(false);
			} else {
				FangsBig.gameObject.SetActive(true);
			}
			FangsBig.text = ConvertNumber(priceOfFangs);
			ToothBig.text = ConvertNumber(priceOfTooth);
		} else if (max) {
			button.SetActive(false);
			FangsBig.gameObject.SetActive(false);
			ToothBig.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Same digit-count formatting as the prices elsewhere: 4500 gives "4 500". From 1,000,000 up
	/// it returns fixed text instead of a number.
	/// </summary>
	public string ConvertNumber(int number) {
		if(number < 10){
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
		} else  {
			return "Wow";
		}
	}
}
