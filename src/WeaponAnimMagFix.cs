/*
 * Moves the current weapon's magazine onto the hand and back, storing its local position and
 * rotation so it returns to exactly where it sat. ParentToHand must run before ParentToWeapon,
 * which restores the stored pose. WeaponChange puts the magazine back and then forgets it.
 */
using UnityEngine;
using MovementEffects;

public class WeaponAnimMagFix : MonoBehaviour
{
    public Transform hand;
    public Transform weapon;
    public Transform mag;
    Vector3 realMagPos;
    Quaternion realMagRot;

    public WeaponMainScript weaponMainScript; 

    public void WeaponChange()
    {
        if(weapon!=null)
        {
            ParentToWeapon();
            // With mag cleared, later ParentToWeapon calls do nothing until ParentToHand picks up
            // a magazine again.
            mag = null;
        }
    }

    public void ParentToHand()
    {
        mag = weaponMainScript.currentWeaponInHands.maggazine.transform;
        if(mag!=null)
        {
            weapon = weaponMainScript.currentWeaponInHands.parentWeapon.transform;

            realMagPos = mag.localPosition;
            realMagRot = mag.localRotation;
            mag.SetParent(hand);
        }
    }

    public void ParentToWeapon()
    {
        if(mag!=null)
        {
            mag.SetParent(weapon);
            mag.localPosition = realMagPos;
            mag.localRotation = realMagRot;
        }
    }
}
