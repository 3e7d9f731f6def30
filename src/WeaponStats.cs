/*
 * Fills a weapon detail panel from the weapon selected in MasterInWeapons: its name, its level,
 * and each raw stat scaled into the range 0 to 10. The stat is divided by the first divisor whose
 * integer quotient is under 11, and a matching badge object shows the multiplier used. Melee,
 * explosive and other weapons scale different stats. The results and the weapon kind go to
 * StatsMainM, and UpdateStats draws them.
 */
using UnityEngine;
using UnityEngine.UI;

public class WeaponStats : MonoBehaviour 
{
	public Text Name;
	public Text Level;

	public int Damage; 
	public int Accuracy; 
	public int ClipSize; 
	public int FireRate; 

	public MasterInWeapons MasterInWeapons;
	public StatsMainM stats;	

	public GameObject x2damage,x5damage,x10damage,x2accuracy,x2ammo, x2meleeDamage,x5meleeDamage,x10meleeDamage, x5expl, x10expl;
	
	public void UpdateWeaponStats()
	{
		Name.text = MasterInWeapons.name;

		// All badges are cleared first, so at most one damage badge remains visible after this
		// call.
		x2damage.SetActive(false);
		x5damage.SetActive (false);
		x10damage.SetActive (false);
		x2accuracy.SetActive (false);
		x2ammo.SetActive (false);
        x2meleeDamage.SetActive(false);
        x5meleeDamage.SetActive(false);
		x10meleeDamage.SetActive(false);
		x5expl.SetActive(false);
		x10expl.SetActive(false);
		
		// A level of 0 hides the level label entirely.
		if(MasterInWeapons.level==0)
        {
			Level.gameObject.SetActive(false);
		}
        
		else
        {
			if (!Level.gameObject.activeSelf)
				Level.gameObject.SetActive(true);
			
			Level.text = "Level " + MasterInWeapons.level;

		}

        if (MasterInWeapons.melee)
        {
            // The divisors are tried in the order 1, 2, 5, 10. For example, 37 gives 37/2 = 18,
            // which is not under 11, then 37/5 = 7, so the x5 badge shows and Damage becomes 7. At
            // 110 or more no branch matches, and Damage keeps its value from the previous call.
            if (MasterInWeapons.Damage < 11)
            {
                Damage = MasterInWeapons.Damage;
            }
            else if (MasterInWeapons.Damage / 2 < 11)
            {
                x2meleeDamage.SetActive(true);
                Damage = MasterInWeapons.Damage / 2;
            }
            else if (MasterInWeapons.Damage / 5 < 11)
            {
                x5meleeDamage.SetActive(true);
                Damage = MasterInWeapons.Damage / 5;
            }
            else if (MasterInWeapons.Damage / 10 < 11)
            {
                x10meleeDamage.SetActive(true);
                Damage = MasterInWeapons.Damage / 10;
            }
			FireRate = MasterInWeapons.FireRate;

			stats.meele = true;
			stats.explosion = false;

			stats.DamegePoints = Damage;
			stats.FireRatePoints = FireRate;
			stats.UpdateStats();

		}

		else if (MasterInWeapons.explosion)
		{
			// Explosive damage has no unscaled or x2 step. For example, 30 becomes 6 with the x5
			// badge, and any damage under 5 becomes 0.
			if (MasterInWeapons.Damage / 5 < 11)
			{
				x5expl.SetActive(true);
				Damage = MasterInWeapons.Damage / 5;
			}
			else if (MasterInWeapons.Damage / 10 < 11)
			{
				x10expl.SetActive(true);
				Damage = MasterInWeapons.Damage / 10;
			}
			// Fire rate, clip size and accuracy pass through unscaled for explosive weapons.
			FireRate = MasterInWeapons.FireRate;
			ClipSize = MasterInWeapons.ClipSize;
			Accuracy = MasterInWeapons.Accuracy;

			stats.explosion = true;
			stats.meele = false;

			stats.DamegePoints = Damage;
			stats.FireRatePoints = FireRate;
			stats.ClipeSizePoints = ClipSize;
			stats.AccuracyPoints = Accuracy;
			stats.UpdateStats();
		}
        else
        {
            if (MasterInWeapons.Damage < 11)
            {
                Damage = MasterInWeapons.Damage;
            }

            else if (MasterInWeapons.Damage / 2 < 11)
            {
                x2damage.SetActive(true);
                Damage = MasterInWeapons.Damage / 2;
            }

            else if (MasterInWeapons.Damage / 5 < 11)
            {
                x5damage.SetActive(true);
                Damage = MasterInWeapons.Damage / 5;
            }

            else if (MasterInWeapons.Damage / 10 < 11)
            {
                x10damage.SetActive(true);
                Damage = MasterInWeapons.Damage / 10;
            }

            // Accuracy and clip size try only divisors 1 and 2. At 22 or more neither branch
            // matches, and the previous value stays.
            if (MasterInWeapons.Accuracy < 11)
            {
                Accuracy = MasterInWeapons.Accuracy;
            }

            else if (MasterInWeapons.Accuracy / 2 < 11)
            {
                x2accuracy.SetActive(true);
                Accuracy = MasterInWeapons.Accuracy / 2;
            }

            if (MasterInWeapons.ClipSize < 11)
            {
                ClipSize = MasterInWeapons.ClipSize;
            }

            else if (MasterInWeapons.ClipSize / 2 < 11)
            {
                x2ammo.SetActive(true);
                ClipSize = MasterInWeapons.ClipSize / 2;
            }

            FireRate = MasterInWeapons.FireRate;

            stats.DamegePoints = Damage;
            stats.AccuracyPoints = Accuracy;
            stats.ClipeSizePoints = ClipSize;
            stats.FireRatePoints = FireRate;
			// Both kind flags are cleared, so StatsMainM treats the weapon as a regular gun with
			// all four stats.
			stats.meele = false;
			stats.explosion = false;
			stats.UpdateStats ();
		}
	}
}
