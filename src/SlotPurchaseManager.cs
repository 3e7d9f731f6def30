/*
 * Shows a purchase popup for the slot in weaponslotmain and, on confirm, charges its price and
 * unlocks it. Appear picks the popup layout from which of the two prices are above zero. PopUpYes
 * spends from money and saves the unlocked state under a key built from the slot id, and PopUpNo
 * only hides both popups.
 */
using UnityEngine;
using UnityEngine.UI;

public class SlotPurchaseManager : MonoBehaviour {
    public WeaponSlotMain weaponslotmain;
    public Money money;
    public UISFX uiSFX;
    [Header("Pop Up Single")]
    public GameObject PopUpSingle;
    public Text PurchasetextSingle;
    public Text priceOfToothSingle;
    public Text priceOfFangsSingle;
    [Header("Pop Up Double")]
    public GameObject PopUpDouble;
    public Text PurchasetextDouble;
    public Text priceOfToothDouble;
    public Text priceOfFangsDouble;
    

    public void Appear()
    {
        // Both prices above zero use the double popup; a single price uses the single popup with
        // the other price label hidden. If neither price is above zero no popup opens, though the
        // sound still plays.
        if (weaponslotmain.PriceToPayFangs > 0 && weaponslotmain.PriceToPayTeeth > 0) {
            PurchasetextDouble.text = "Purchase Slot " + weaponslotmain.SlotId.ToString();
            priceOfToothDouble.text = ConvertNumber(weaponslotmain.PriceToPayTeeth);
            priceOfFangsDouble.text = ConvertNumber(weaponslotmain.PriceToPayFangs);
            PopUpDouble.SetActive(true);
        } else if (weaponslotmain.PriceToPayFangs > 0) {
            PurchasetextSingle.text = "Purchase Slot " + weaponslotmain.SlotId.ToString();
            priceOfToothSingle.gameObject.SetActive(false);
            priceOfFangsSingle.gameObject.SetActive(true); 
            priceOfFangsSingle.text = ConvertNumber(weaponslotmain.PriceToPayFangs);
            PopUpSingle.SetActive(true);
        } else if (weaponslotmain.PriceToPayTeeth > 0) {
            PurchasetextSingle.text = "Purchase Slot " + weaponslotmain.SlotId.ToString();
            priceOfToothSingle.gameObject.SetActive(true); 
            priceOfFangsSingle.gameObject.SetActive(false);
            priceOfToothSingle.text = ConvertNumber(weaponslotmain.PriceToPayTeeth);
            PopUpSingle.SetActive(true);
        }
        uiSFX.PlayFx(9);
    }

    public void PopUpYes()
    {
        // Both balances must cover their price, and a zero price always passes its own check. On
        // failure the popups stay open and only their titles change.
        if (money.Fangs >= weaponslotmain.PriceToPayFangs && money.Teeths >= weaponslotmain.PriceToPayTeeth) {
            money.SubstractMoney(weaponslotmain.PriceToPayFangs, weaponslotmain.PriceToPayTeeth);
            weaponslotmain.locked = false;
            weaponslotmain.Emptytxt.SetActive(true);
            PopUpDouble.SetActive(false);
            PopUpSingle.SetActive(false);
            // The key is "SlotLock" plus the slot id, so slot 3 saves under "SlotLock3".
            SaveLoadManager.SaveBool(false, "SlotLock" + weaponslotmain.SlotId.ToString());

        }
        else {
            PurchasetextSingle.text = "Not Enaugh";
            PurchasetextDouble.text = "Not Enaugh";
        }
    }

    public void PopUpNo()
    {
        PopUpDouble.SetActive(false);
        PopUpSingle.SetActive(false);
    }

    /// <summary>
    /// Formats with '#' digit placeholders and a literal space before the last three digits, so
    /// 1234 gives "1 234" and 45678 gives "45 678". Values of one million or more return the error
    /// text instead.
    /// </summary>
    public string ConvertNumber(int number)
    {
        if(number < 10) {
            return number.ToString("#");
        } else if(number >= 10 && number < 100) {
            return number.ToString("##");
        }
        else if (number >= 100 && number < 1000) {
            return number.ToString("###");
        }
        else if (number >= 1000 && number < 10000) {
            return number.ToString("# ###");
        }
        else if (number >= 10000 && number < 100000) {
            return number.ToString("## ###");
        }
        else if(number >= 100000 && number < 1000000) {
            return number.ToString("### ###");
        } else {
            return "Ups - Error";
        }
    }
}
