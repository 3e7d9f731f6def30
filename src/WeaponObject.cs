/*
 * A ScriptableObject asset holding one weapon's data: the bullet prefab and count per shot, the
 * flash prefab with MinScale and MaxScale defaulting to 0.4 and 0.6, prices, stats, ammo,
 * animation speed, and melee and explosion values. It has no logic.
 */
using UnityEngine;

[System.Serializable]
public class WeaponObject : ScriptableObject {
	
	[Header("- Bullet -")]
	public GameObject Bullet;
	public int BulletCountToShoot = 1;

	[Header("- Flash -")]
	public GameObject Blykst;
	public float MinScale = .4f;
	public float MaxScale = .6f;

	[Header("- Price -")]
	public int Teeth;
	public int Fangs;

	[Header("- Stats -")]
	public int Damage;
	public int Accuracy;
	public int ClipSize;
	public int FireRate;

	[Header("- Ammo -")]
	public int BulletCount;
	public int MagazineSize;

	[Header("- Animation -")]
	public float Speed = 1.0f;

	[Header("- Melee -")]
	public int MeleeDamage;
	public int AttSpeed;

	[Header("- Other -")]
	public int explDamage;
	public int explRadius;
	public int explAmount;
}
