/*
 * Applies the enabled modifiers to WeaponScript once at Start, then refreshes the weapon UI and
 * removes this component. Each bool gates one change: Blykt and bulletOutTransform are copied
 * over, Accuracy drops by 2, and Kulkos and Apkabos are added to both the current and maximum
 * bullet and magazine counts, and attachment is set.
 */
using UnityEngine;

public class ManoAttachments : MonoBehaviour
{
    public ManoWeaponScript WeaponScript;
    [Header("- Flash -")]
    public bool Blyksnio;
    public bool Blykt;
    public Transform SuvioIsmetimas;
    [Header("- Accuracy -")]
    public bool Taiklumo;
    [Header("- Bullets -")]
    public bool Kulku;
    public int Kulkos;
    [Header("- Magazine -")]
    public bool Apkabu;
    public int Apkabos;
    [Header("- Suspensor -")]
    public bool Suspensor;


    // Use this for initialization
    void Start()
    {
        SetUpMods();
    }

    void SetUpMods()
    {
        if (Blyksnio)
        {
            WeaponScript.blykt = Blykt;
            WeaponScript.bulletOutTransform = SuvioIsmetimas;
        }

        if (Taiklumo)
        {
            // Accuracy is floored at 0: 5 becomes 3, but 1 becomes 0 rather than -1.
            if (WeaponScript.Accuracy - 2 >= 0)
            {
                WeaponScript.Accuracy -= 2;
            } else
            {
                WeaponScript.Accuracy = 0;
            }
            
        }

        if (Kulku)
        {
            // Raising the current count together with the maximum keeps the weapon full if it
            // started full.
            WeaponScript.BulletCount += Kulkos;
            WeaponScript.BulletCountMax += Kulkos;
        }

        if (Apkabu)
        {
            WeaponScript.MagCount += Apkabos;
            WeaponScript.MagCountMax += Apkabos;
        }

        if (Suspensor)
        {
            WeaponScript.attachment = true;
        }


        WeaponScript.UpdateUI();
        // Removes only this component; the GameObject and the changed weapon values remain.
        Destroy(this);

    }

 
}
