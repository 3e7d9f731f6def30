using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Slot machine prizes. SlotMachineMano calls one of these when all three reels match; each
/// grants its prize and shows its popup.
/// </summary>
public class Slot777Mano : MonoBehaviour
{
    [Header("- Prizes -")]
    public int fangsWin = 1;
    public int toothWin = 50;
    public int ducksWin = 2;

    [Header("- Where Prizes Go -")]
    public Money money;
    public DuckAmountManager duckAmountManager;
    // Only the weapon shop's machine can roll attachments and presents, so the day select's
    // machine may leave this empty.
    public MasterInWeapons masterInWeapons;
    public Text ducksCount;

    [Header("- Pop Ups -")]
    public GameObject fangsPopUp;
    public GameObject toothPopUp;
    public GameObject ducksPopUp;
    public GameObject weaponModPopUp;
    public Text weaponModText;
    public GameObject presentPopUp;
    public Text presentText;
    public GameObject nepakankaPopUp;

    public void FangsWinPopUp()
    {
        money.AddMoney(fangsWin, 0);
        fangsPopUp.SetActive(true);
    }

    public void ToothWinPopUp()
    {
        money.AddMoney(0, toothWin);
        toothPopUp.SetActive(true);
    }

    public void DucksWinPopUp()
    {
        duckAmountManager.AddDucks(ducksWin);
        ducksCount.text = duckAmountManager.ducksAmount.ToString();
        ducksPopUp.SetActive(true);
    }

    /// <summary>
    /// Shows the attachment that was unlocked, as "weapon attachment". The text is empty when
    /// every attachment is already owned.
    /// </summary>
    public void WeaponModWinPopUp()
    {
        weaponModText.text = masterInWeapons.UnlockRandomAttachmentFromBoughtWeapon();
        weaponModPopUp.SetActive(true);
    }

    /// <summary>
    /// Shows the weapon that gained a level (or was unlocked). The text is empty when every
    /// weapon is at its top level.
    /// </summary>
    public void PresentWinPopUp()
    {
        presentText.text = masterInWeapons.UpgradeRandomUnlockedWeapon();
        presentPopUp.SetActive(true);
    }

    /// <summary>
    /// "Not enough": a spin was asked for with no ducks left.
    /// </summary>
    public void PopUpNepakanka()
    {
        nepakankaPopUp.SetActive(true);
    }
}
