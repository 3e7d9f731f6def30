/*
 * Switches the panels of a tabbed weapon menu, in two independent tab groups: guns/melee/other,
 * and weapons/upgrades/statistics plus the Slots777 panel. Each tab method works only when its own
 * panel is closed. It then gives the chosen button the sviesi normal color and its siblings tamsi,
 * opens its panel and closes the sibling panels. Every tab method also closes Slots777, so that
 * panel stays open only until another tab is picked. CoinShop shows or hides Shop independently of
 * both groups.
 */
using UnityEngine;
using UnityEngine.UI;

public class WeaponMeniu : MonoBehaviour 
{
/// <summary>
/// gunsb, meleeb and otherb form one group and weaponsb, upgradesb and statisticsb the other,
/// matching the panels guns/melee/other and weapons/upgrades/statistics.
/// </summary>
public Button gunsb, meleeb, otherb, weaponsb, upgradesb, statisticsb;
    /// <summary>
    /// Only the selected button of the weapons/upgrades/statistics group has its shadow shown.
    /// </summary>
    public GameObject weaponsShadow, upgradesShadow, statisticsShadow;
	public GameObject guns, melee, other;
	public GameObject weapons, upgrades, statistics;
    public GameObject Slots777,Shop;
	/// <summary>
	/// sviesi goes to the selected tab's normal color and tamsi to every other tab in the same
	/// group.
	/// </summary>
	public Color sviesi,tamsi;

    /// <summary>
    /// A value of 1 shows the shop; any other value, such as 0 or 2, hides it.
    /// </summary>
    public void CoinShop (int value)
    {
        if (value == 1)
        {
            Shop.SetActive(true);
        }
        else Shop.SetActive(false);
    }

	public void Gunstab()
	{
		// When the guns panel is already open, nothing happens, so a repeated click leaves colors
		// and panels as they are.
		if (!guns.activeSelf) 
		{
			// Button.colors returns a copy of the ColorBlock struct, so the new color takes effect
			// only when the edited copy is assigned back.
			ColorBlock gunsColors =  gunsb.colors;
			gunsColors.normalColor  = sviesi;
			gunsb.colors = gunsColors;

			ColorBlock meleeColors =  meleeb.colors;
			meleeColors.normalColor  = tamsi;
			meleeb.colors = meleeColors;

			ColorBlock otherColors =  otherb.colors;
			otherColors.normalColor  = tamsi;
			otherb.colors = otherColors;

			guns.SetActive(true);
			melee.SetActive(false);
			other.SetActive(false);
            // Closing Slots777 here means that opening any guns/melee/other tab also closes the
            // slot machine panel.
            Slots777.SetActive(false);

        }
	}
	
	public void Meleetab()
	{
		if (!melee.activeSelf) 
		{
			ColorBlock gunsColors =  gunsb.colors;
			gunsColors.normalColor  = tamsi;
			gunsb.colors = gunsColors;
			
			ColorBlock meleeColors =  meleeb.colors;
			meleeColors.normalColor  = sviesi;
			meleeb.colors = meleeColors;
			
			ColorBlock otherColors =  otherb.colors;
			otherColors.normalColor  = tamsi;
			otherb.colors = otherColors;
            
			guns.SetActive(false);
			melee.SetActive(true);
			other.SetActive(false);
            Slots777.SetActive(false);

        }
	}
	
	public void Othertab()
	{
		if (!other.activeSelf) 
		{
			ColorBlock gunsColors =  gunsb.colors;
			gunsColors.normalColor  = tamsi;
			gunsb.colors = gunsColors;
			
			ColorBlock meleeColors =  meleeb.colors;
			meleeColors.normalColor  = tamsi;
			meleeb.colors = meleeColors;

			ColorBlock otherColors =  otherb.colors;
			otherColors.normalColor  = sviesi;
			otherb.colors = otherColors;

			guns.SetActive(false);
			melee.SetActive(false);
			other.SetActive(true);
            Slots777.SetActive(false);
        }
	}

		public void Weapons()
	{
		if (!weapons.activeSelf) 
		{
			ColorBlock weaponsColors =  weaponsb.colors;
			weaponsColors.normalColor  = sviesi;
            // The shadow follows the selection: it is on for the chosen button and off for the
            // other two.
            weaponsShadow.SetActive(true);
            weaponsb.colors = weaponsColors;
			
			ColorBlock upgradesColors =  upgradesb.colors;
			upgradesColors.normalColor  = tamsi;
            upgradesShadow.SetActive(false);
            upgradesb.colors = upgradesColors;
			
			ColorBlock statisticsColors =  statisticsb.colors;
			statisticsColors.normalColor  = tamsi;
            statisticsShadow.SetActive(false);
            statisticsb.colors = statisticsColors;
			
			weapons.SetActive(true);
			upgrades.SetActive(false);
			statistics.SetActive(false);
            Slots777.SetActive(false);

        }
	}
	
	public void Upgrades()
	{
		if (!upgrades.activeSelf) 
		{
			ColorBlock weaponsColors =  weaponsb.colors;
			weaponsColors.normalColor  = tamsi;
            weaponsShadow.SetActive(false);
            weaponsb.colors = weaponsColors;
			
			ColorBlock upgradesColors =  upgradesb.colors;
			upgradesColors.normalColor  = sviesi;
            upgradesShadow.SetActive(true);
            upgradesb.colors = upgradesColors;
			
			ColorBlock statisticsColors =  statisticsb.colors;
			statisticsColors.normalColor  = tamsi;
            statisticsShadow.SetActive(false);
            statisticsb.colors = statisticsColors;
			
			weapons.SetActive(false);
			upgrades.SetActive(true);
			statistics.SetActive(false);
            Slots777.SetActive(false);
        }
	}

		public void Stats()
	{
		if (!statistics.activeSelf) 
		{
			ColorBlock weaponsColors =  weaponsb.colors;
			weaponsColors.normalColor  = tamsi;
            weaponsShadow.SetActive(false);
            weaponsb.colors = weaponsColors;
			
			ColorBlock upgradesColors =  upgradesb.colors;
			upgradesColors.normalColor  = tamsi;
            upgradesShadow.SetActive(false);
            upgradesb.colors = upgradesColors;
			
			ColorBlock statisticsColors =  statisticsb.colors;
			statisticsColors.normalColor  = sviesi;
            statisticsShadow.SetActive(true);
            statisticsb.colors = statisticsColors;

			weapons.SetActive(false);
			upgrades.SetActive(false);
            Slots777.SetActive(false);
			statistics.SetActive(true);
        }
	}

    /// <summary>
    /// This class holds no button for Slots777, so all three buttons of the weapons group are
    /// dimmed and lose their shadow, and their panels close. The guns/melee/other group is left
    /// untouched.
    /// </summary>
    public void Slots777Machine()
    {
        if (!Slots777.activeSelf)
        {
            ColorBlock weaponsColors = weaponsb.colors;
            weaponsColors.normalColor = tamsi;
            weaponsShadow.SetActive(false);
            weaponsb.colors = weaponsColors;

            ColorBlock upgradesColors = upgradesb.colors;
            upgradesColors.normalColor = tamsi;
            upgradesShadow.SetActive(false);
            upgradesb.colors = upgradesColors;

            ColorBlock statisticsColors = statisticsb.colors;
            statisticsColors.normalColor = tamsi;
            statisticsShadow.SetActive(false);
            statisticsb.colors = statisticsColors;

            weapons.SetActive(false);
            upgrades.SetActive(false);
            statistics.SetActive(false);
            Slots777.SetActive(true);
        }
    }
}
