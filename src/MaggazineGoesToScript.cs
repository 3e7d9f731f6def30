/*
 * On each enable, registers this GameObject as manoWeaponScript's maggazine.
 */
using UnityEngine;

public class MaggazineGoesToScript : MonoBehaviour {

    public ManoWeaponScript manoWeaponScript;
	void OnEnable () {
        manoWeaponScript.maggazine = this.gameObject;
	}
}
