/*
 * Mirrors the four attachment flags of weaponslotmain onto four pairs of objects every frame. For
 * each flag, its m object is shown and its mm partner hidden when the flag is true, and the
 * reverse when it is false. Because this runs in Update, the display follows any change to the
 * flags without a separate refresh call.
 */
using UnityEngine;
using UnityEngine.UI;

public class SlotModFix : MonoBehaviour
{

    /// <summary>
    /// Read every frame without a null check, so it must be assigned before the first Update.
    /// </summary>
    public WeaponSlotMain weaponslotmain;

    public GameObject m1;
    public GameObject m2;
    public GameObject m3;
    public GameObject m4;

    public GameObject mm1;
    public GameObject mm2;
    public GameObject mm3;
    public GameObject mm4;



    /// <summary>
    /// Each pair is handled only when its m object is assigned. With m missing, the mm object is
    /// left untouched even if it is assigned.
    /// </summary>
    void Update()
    {
        if (weaponslotmain.ACheck)
        {
            if (m1 != null)
            {
                m1.SetActive(true);
                if (mm1 != null)
                {
                    mm1.SetActive(false);
                }
            }


        }
        else
        {
            if (m1 != null)
            {
                m1.SetActive(false);

                if (mm1 != null)
                {
                    mm1.SetActive(true);
                }
            }
        }

        if (weaponslotmain.BCheck)
        {
            if (m2 != null)
            {
                m2.SetActive(true);
                if (mm2 != null)
                {
                    mm2.SetActive(false);
                }
            }


        }
        else
        {
            if (m2 != null)
            {
                m2.SetActive(false);

                if (mm2 != null)
                {
                    mm2.SetActive(true);
                }
            }
        }

        if (weaponslotmain.CCheck)
        {
            if (m3 != null)
            {
                m3.SetActive(true);
                if (mm3 != null)
                {
                    mm3.SetActive(false);
                }
            }


        }
        else
        {
            if (m3 != null)
            {
                m3.SetActive(false);

                if (mm3 != null)
                {
                    mm3.SetActive(true);
                }
            }
        }

        if (weaponslotmain.DCheck)
        {
            if (m4 != null)
            {
                m4.SetActive(true);

                if (mm4 != null)
                {
                    mm4.SetActive(false);
                }
            }


        }
        else
        {
            if (m4 != null)
            {
                m4.SetActive(false);
                if (mm4 != null)
                {
                    mm4.SetActive(true);
                }
            }
        }

    }
}
