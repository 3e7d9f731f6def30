using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives two independent rows of tabs: weapon groups (guns, melee, other) and sections (weapons,
/// upgrades, statistics, slot machine). Each handler lights its own button with sviesi, dims the
/// others with tamsi and shows only its own panel.
/// </summary>
public class WeaponMeniu : MonoBehaviour 
{
public Button gunsb, meleeb, otherb, weaponsb, upgradesb, statisticsb;
    public GameObject weaponsShadow, upgradesShadow, statisticsShadow;
	public GameObject guns, melee, other;
	public GameObject weapons, upgrades, statistics;
    public GameObject Slots777,Shop;
	public Color sviesi,tamsi;

    /// <summary>
    /// Only 1 opens the shop. Any other value closes it.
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
		// Picking the tab that is already open does nothing, so its colors are not rewritten.
		if (!guns.activeSelf) 
		{
			// ColorBlock is a struct, so it is copied, changed and assigned back. Editing
			// gunsb.colors.normalColor in place would not reach the button.
			ColorBlock colors =  gunsb.colors;
			colors.normalColor  = sviesi;
			gunsb.colors = colors;

			ColorBlock colors2 =  meleeb.colors;
			colors2.normalColor  = tamsi;
			meleeb.colors = colors2;

			ColorBlock colors3 =  otherb.colors;
			colors3.normalColor  = tamsi;
			otherb.colors = colors3;

			guns.SetActive(true);
			melee.SetActive(false);
			other.SetActive(false);
            // Every tab hides the slot machine, so it closes whenever any tab is chosen.
            Slots777.SetActive(false);

        }
	}
	
	public void Meleetab()
	{
		if (!melee.activeSelf) 
		{
			ColorBlock colors =  gunsb.colors;
			colors.normalColor  = tamsi;
			gunsb.colors = colors;
			
			ColorBlock colors2 =  meleeb.colors;
			colors2.normalColor  = sviesi;
			meleeb.colors = colors2;
			
			ColorBlock colors3 =  otherb.colors;
			colors3.normalColor  = tamsi;
			otherb.colors = colors3;
            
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
			ColorBlock colors =  gunsb.colors;
			colors.normalColor  = tamsi;
			gunsb.colors = colors;
			
			ColorBlock colors2 =  meleeb.colors;
			colors2.normalColor  = tamsi;
			meleeb.colors = colors2;

			ColorBlock colors3 =  otherb.colors;
			colors3.normalColor  = sviesi;
			otherb.colors = colors3;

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
			ColorBlock colors =  weaponsb.colors;
			colors.normalColor  = sviesi;
            // Section tabs also switch a shadow object, kept in step with the button color.
            weaponsShadow.SetActive(true);
            weaponsb.colors = colors;
			
			ColorBlock colors2 =  upgradesb.colors;
			colors2.normalColor  = tamsi;
            upgradesShadow.SetActive(false);
            upgradesb.colors = colors2;
			
			ColorBlock colors3 =  statisticsb.colors;
			colors3.normalColor  = tamsi;
            statisticsShadow.SetActive(false);
            statisticsb.colors = colors3;
			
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
			ColorBlock colors =  weaponsb.colors;
			colors.normalColor  = tamsi;
            weaponsShadow.SetActive(false);
            weaponsb.colors = colors;
			
			ColorBlock colors2 =  upgradesb.colors;
			colors2.normalColor  = sviesi;
            upgradesShadow.SetActive(true);
            upgradesb.colors = colors2;
			
			ColorBlock colors3 =  statisticsb.colors;
			colors3.normalColor  = tamsi;
            statisticsShadow.SetActive(false);
            statisticsb.colors = colors3;
			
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
			ColorBlock colors =  weaponsb.colors;
			colors.normalColor  = tamsi;
            weaponsShadow.SetActive(false);
            weaponsb.colors = colors;
			
			ColorBlock colors2 =  upgradesb.colors;
			colors2.normalColor  = tamsi;
            upgradesShadow.SetActive(false);
            upgradesb.colors = colors2;
			
			ColorBlock colors3 =  statisticsb.colors;
			colors3.normalColor  = sviesi;
            statisticsShadow.SetActive(true);
            statisticsb.colors = colors3;

			weapons.SetActive(false);
			upgrades.SetActive(false);
            Slots777.SetActive(false);
			statistics.SetActive(true);
        }
	}

    /// <summary>
    /// No section button stays lit here. All three are dimmed and their shadows hidden, while the
    /// weapon group tabs keep their state.
    /// </summary>
    public void Slots777Machine()
    {
        if (!Slots777.activeSelf)
        {
            ColorBlock colors = weaponsb.colors;
            colors.normalColor = tamsi;
            weaponsShadow.SetActive(false);
            weaponsb.colors = colors;

            ColorBlock colors2 = upgradesb.colors;
            colors2.normalColor = tamsi;
            upgradesShadow.SetActive(false);
            upgradesb.colors = colors2;

            ColorBlock colors3 = statisticsb.colors;
            colors3.normalColor = tamsi;
            statisticsShadow.SetActive(false);
            statisticsb.colors = colors3;

            weapons.SetActive(false);
            upgrades.SetActive(false);
            statistics.SetActive(false);
            Slots777.SetActive(true);
        }
    }
}
