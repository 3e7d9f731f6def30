/*
 * One entry in an upgrades list. It keeps its own level, saved under its name plus "Upgrade", and
 * when pressed copies its state, next price and description into the shared UpgradesTabMano before
 * calling its Next.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpgradesTabUpgrades : MonoBehaviour
{
    public UpgradesTabMano upgradestab;
    public int ID;
    public int maxLevel = 5;
    public string name;
    public Text nameText;
    public int level;
    private bool buy, upgrade, max;

    [Header("- Description -")]
    public string level1string;
    public string level2string;
    public string level3string;
    public string level4string;
    public string level5string;

    [Header("- Price -")]
    public int priceOfTooth1;
    public int priceOfFangas1;
    public int priceOfTooth2;
    public int priceOfFangas2;
    public int priceOfTooth3;
    public int priceOfFangas3;
    public int priceOfTooth4;
    public int priceOfFangas4;
    public int priceOfTooth5;
    public int priceOfFangas5;

    /// <summary>
    /// Without a saved value the level keeps its serialized value; OnDestroy writes it back under
    /// the same key.
    /// </summary>
    private void Awake()
    {
        if (SaveLoadManager.Exists(name + "Upgrade")) {
            level = SaveLoadManager.LoadInt(name + "Upgrade");
        }
    }


    public void Button()
    {
        upgradestab.ID = ID;

        // Level 0 means not yet bought, maxLevel means fully upgraded, and anything between means
        // upgradable.
        if (level == 0) {
            buy = true;
            upgrade = false;
        } else if (level == maxLevel) {
            buy = false;
            upgrade = false;
            max = true;
            
        } else {
            buy = false;
            upgrade = true;
        }

        upgradestab.buy = buy;
        upgradestab.upgrade = upgrade;
        upgradestab.max = max;

        upgradestab.name.text = name;
        // The slider range follows maxLevel, so a maxLevel below 5 shortens it.
        upgradestab.levelSlider.maxValue = maxLevel;
        upgradestab.levelSlider.value = level;

        // Below maxLevel, the price and description are for the next level: level 2 shows
        // priceOfTooth3, priceOfFangas3 and level3string. At maxLevel only the current level's
        // description is set, and the prices on upgradestab are left as they were. Levels outside
        // 0 to 5 set neither.
        if (level == 0) {
            upgradestab.priceOfTooth = priceOfTooth1;
            upgradestab.priceOfFangs = priceOfFangas1;
            upgradestab.description.text = level1string;
        } else if (level == 1) {
            if (level != maxLevel) {
                upgradestab.priceOfTooth = priceOfTooth2;
                upgradestab.priceOfFangs = priceOfFangas2;
                upgradestab.description.text = level2string;
            } else {
                upgradestab.description.text = level1string;
            }
        } else if (level == 2) {
            if (level != maxLevel) {
                upgradestab.priceOfTooth = priceOfTooth3;
                upgradestab.priceOfFangs = priceOfFangas3;
                upgradestab.description.text = level3string;
            } else {
                upgradestab.description.text = level2string;
            }
        } else if (level == 3) {
            if (level != maxLevel) {
                upgradestab.priceOfTooth = priceOfTooth4;
                upgradestab.priceOfFangs = priceOfFangas4;
                upgradestab.description.text = level4string;
            } else {
                upgradestab.description.text = level3string;
            }
        } else if (level == 4) {
            if (level != maxLevel) {
                upgradestab.priceOfTooth = priceOfTooth5;
                upgradestab.priceOfFangs = priceOfFangas5;
                upgradestab.description.text = level5string;
            } else {
                upgradestab.description.text = level4string;
            }
        } else if (level == 5) {
            upgradestab.description.text = level5string;
        }


        // Runs last so Next reads the flags, prices and texts set above.
        upgradestab.Next();

    }

    private void OnDestroy()
    {
        SaveLoadManager.SaveInt(level, name + "Upgrade");
    }

}
