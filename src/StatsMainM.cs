/*
 * Shows one of three stat panels for the current weapon and fills its squares from the four point
 * fields. meele is tested before explosion, so it wins when both are set; with neither set the gun
 * panel is used.
 */
using UnityEngine;

public class StatsMainM : MonoBehaviour {
    public GameObject Guns;
    public GameObject Melee;
    public GameObject Explsion;

    public int DamegePoints;
    public int AccuracyPoints;
    public int ClipeSizePoints;
    public int FireRatePoints;

    public STATSSQUARE Damage;
    public STATSSQUARE Accuracy;
    public STATSSQUARE ClipSize;
    public STATSSQUARE FireRate;

    public STATSSQUARE DamageMelee;
    public STATSSQUARE Speed;

    public STATSSQUARE DamageExpl;
    public STATSSQUARE RadiusExpl;
    public STATSSQUARE AmountExpl;

    public bool meele;
    public bool explosion;

    /// <summary>
    /// Each square gets its value before UpdateStatsColors, so the redraw uses the new number. The
    /// panels reuse the shared points: melee shows FireRatePoints as speed, and explosion shows
    /// AccuracyPoints as radius and ClipeSizePoints as amount.
    /// </summary>
    public void UpdateStats() {
        if (meele) {
            Guns.SetActive(false);
            Melee.SetActive(true);
            Explsion.SetActive(false);
            DamageMelee.value = DamegePoints;
            DamageMelee.UpdateStatsColors();
            Speed.value = FireRatePoints;
            Speed.UpdateStatsColors();
        } else if (explosion) {
            Guns.SetActive(false);
            Melee.SetActive(false);
            Explsion.SetActive(true);
            DamageExpl.value = DamegePoints;
            DamageExpl.UpdateStatsColors();
            RadiusExpl.value = AccuracyPoints;
            RadiusExpl.UpdateStatsColors();
            AmountExpl.value = ClipeSizePoints;
            AmountExpl.UpdateStatsColors();
        } else {
            Guns.SetActive(true);
            Melee.SetActive(false);
            Explsion.SetActive(false);
            Damage.value = DamegePoints;
            Damage.UpdateStatsColors();
            Accuracy.value = AccuracyPoints;
            Accuracy.UpdateStatsColors();
            ClipSize.value = ClipeSizePoints;
            ClipSize.UpdateStatsColors();
            FireRate.value = FireRatePoints;
            FireRate.UpdateStatsColors();
        }
    }
}
