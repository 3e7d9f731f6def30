/*
 * UpdateMaketus copies the weapon ID in hand from weaponmainscript into id.
 */
using UnityEngine;

public class WeaponMaketas : MonoBehaviour {

	public WeaponMainScript weaponmainscript;
	public GameObject[] Maketai;
	public int id;
	
	public void UpdateMaketus(){
		id=weaponmainscript.weaponID;
	}
}
