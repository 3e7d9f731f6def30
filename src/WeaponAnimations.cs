/*
 * Drives the legacy Animation component each frame from WeaponMainScript's weaponID, Shot and
 * Reload, with one branch for each ID or group of IDs. Firearm branches have three states: Shot
 * without Reload plays the shot clip, Reload plays the reload clip, and idle starts only once the
 * shot clip has stopped. Melee, bomb and other groups have only an action clip and an idle clip
 * and ignore Reload. Every ID from 0 to 48 has a branch; any other ID leaves the current animation
 * running.
 */
using UnityEngine;

public class WeaponAnimations : MonoBehaviour {

    /// <summary>
    /// Read every frame for weaponID, Shot and Reload; Shot is also cleared here on disable.
    /// </summary>
    public WeaponMainScript WeaponMainScript;
    public GameObject currentInHands;
    private Animation anim;
    // Use this for initialization

    private void Awake()
    {
        // Every branch assumes this GameObject has an Animation component holding the named clips.
        anim = GetComponent<Animation>();
    }

    void OnDisable () {
        // Clearing Shot keeps the first frame after re-enabling from replaying the action clip
        // unless WeaponMainScript sets Shot again.
        WeaponMainScript.Shot = false;
    }
	
	// Update is called once per frame
	void Update () {

        // FISTS
        if (WeaponMainScript.weaponID == 0)
        {
            // Play does not rewind a clip already playing, so holding Shot keeps FistsHit running,
            // and FistsIdle waits until it ends.
            if (WeaponMainScript.Shot)
            {
                anim.Play("FistsHit");
            }
            else if (!anim.IsPlaying("FistsHit"))
            {
                anim.Play("FistsIdle");
            }

        }
        // XL9mm
        else if (WeaponMainScript.weaponID == 1)
        {
            // Shot counts only when not reloading, so a reload overrides firing; XL9mm2 blends in
            // over 0.1 s instead of snapping.
            if (WeaponMainScript.Shot && !WeaponMainScript.Reload)
            {
                anim.CrossFade("XL9mm2",0.1f);
            }
            else if (WeaponMainScript.Reload)
            {
                // Reload wins over both other cases, starting XL9mm3 immediately.
                anim.Play("XL9mm3");
            }
            else if (!anim.IsPlaying("XL9mm2") && !WeaponMainScript.Reload)
            {
                // Here !Reload always holds, since the branch above caught every Reload frame.
                anim.CrossFade("XL9mm1", 0.1f);
            }

        }
        // Eagle
        else if (WeaponMainScript.weaponID == 2)
        {
            // Eagle has its own shot clip but borrows XL9mm3 for reload and cross-fades to XL9mm1
            // for idle.
            if (WeaponMainScript.Shot && !WeaponMainScript.Reload)
            {
                anim.Play("Eagle2");
            }
            else if (WeaponMainScript.Reload)
            {
                anim.Play("XL9mm3");
            }
            else if (!anim.IsPlaying("Eagle2") && !WeaponMainScript.Reload)
            {
                anim.CrossFade("XL9mm1", 0.1f);
            }

        }
        // REVOLVER
        else if (WeaponMainScript.weaponID == 3)
        {
            // Unlike XL9mm, every state uses Play, so idle snaps straight back once Revolver2
            // ends.
            if (WeaponMainScript.Shot && !WeaponMainScript.Reload)
            {
                anim.Play("Revolver2");
            }
            else if (WeaponMainScript.Reload)
            {
                anim.Play("Revolver3");
            }
            else if (!anim.IsPlaying("Revolver2") && !WeaponMainScript.Reload)
            {
                anim.Play("Revolver1");
            }

        }
        // UZI
        else if (WeaponMainScript.weaponID == 4)
        {
            // With Shot true and Reload false, UZI2 plays; on the next frame with Shot false, UZI1
            // waits until UZI2 finishes.
            if (WeaponMainScript.Shot && !WeaponMainScript.Reload)
            {
                anim.Play("UZI2");
            }
            else if (WeaponMainScript.Reload)
            {
                anim.Play("UZI3");
            }
            else if (!anim.IsPlaying("UZI2") && !WeaponMainScript.Reload)
            {
                anim.Play("UZI1");
            }

        }

        // P90
        else if (WeaponMainScript.weaponID == 5)
        {
            // Clip names join the weapon name and a state digit, e.g. P90 and 2 give P902.
            if (WeaponMainScript.Shot && !WeaponMainScript.Reload)
            {
                anim.Play("P902");
            }
            else if (WeaponMainScript.Reload)
            {
                anim.Play("P903");
            }
            else if (!anim.IsPlaying("P902") && !WeaponMainScript.Reload)
            {
                anim.Play("P901");
            }

        }

        // EMP
        else if (WeaponMainScript.weaponID == 6)
        {
            // If Shot and Reload are both true, EMP3 plays, because the first test needs !Reload.
            if (WeaponMainScript.Shot && !WeaponMainScript.Reload)
            {
                anim.Play("EMP2");
            }
            else if (WeaponMainScript.Reload)
            {
                anim.Play("EMP3");
            }
            else if (!anim.IsPlaying("EMP2") && !WeaponMainScript.Reload)
            {
                anim.Play("EMP1");
            }

        }

        // Famas
        else if (WeaponMainScript.weaponID == 7)
        {
            // Same three-state pattern; Famas1 waits for Famas2 to stop.
            if (WeaponMainScript.Shot && !WeaponMainScript.Reload)
            {
                anim.Play("Famas2");
            }
            else if (WeaponMainScript.Reload)
            {
                anim.Play("Famas3");
            }
            else if (!anim.IsPlaying("Famas2") && !WeaponMainScript.Reload)
            {
                anim.Play("Famas1");
            }

        }

        // Ak47
        else if (WeaponMainScript.weaponID == 8)
        {
            // Ak472 is the shot clip, Ak473 reload and Ak471 idle.
            if (WeaponMainScript.Shot && !WeaponMainScript.Reload)
            {
                anim.Play("Ak472");
            }
            else if (WeaponMainScript.Reload)
            {
                anim.Play("Ak473");
            }
            else if (!anim.IsPlaying("Ak472") && !WeaponMainScript.Reload)
            {
                anim.Play("Ak471");
            }

        }

        // Ak47 animations
        else if (WeaponMainScript.weaponID == 9)
        {
            // ID 9 reuses the Ak47 clips, so it animates exactly like ID 8.
            if (WeaponMainScript.Shot && !WeaponMainScript.Reload)
            {
                anim.Play("Ak472");
            }
            else if (WeaponMainScript.Reload)
            {
                anim.Play("Ak473");
            }
            else if (!anim.IsPlaying("Ak472") && !WeaponMainScript.Reload)
            {
                anim.Play("Ak471");
            }

        }

        // M4A1
        else if (WeaponMainScript.weaponID == 10)
        {
            // M4A12 fires, M4A13 reloads, M4A11 idles once M4A12 has finished.
            if (WeaponMainScript.Shot && !WeaponMainScript.Reload)
            {
                anim.Play("M4A12");
            }
            else if (WeaponMainScript.Reload)
            {
                anim.Play("M4A13");
            }
            else if (!anim.IsPlaying("M4A12") && !WeaponMainScript.Reload)
            {
                anim.Play("M4A11");
            }

        }
        // MachineGun
        else if (WeaponMainScript.weaponID == 11)
        {
            // Firing each frame keeps MachineGun2 running without restarting, since Play leaves a
            // playing clip in place.
            if (WeaponMainScript.Shot && !WeaponMainScript.Reload)
            {
                anim.Play("MachineGun2");
            }
            else if (WeaponMainScript.Reload)
            {
                anim.Play("MachineGun3");
            }
            else if (!anim.IsPlaying("MachineGun2") && !WeaponMainScript.Reload)
            {
                anim.Play("MachineGun1");
            }

        }
        // ShortBarrel
        else if (WeaponMainScript.weaponID == 12)
        {
            // A reload started mid-shot replaces ShortBarrel2 with ShortBarrel3 immediately.
            if (WeaponMainScript.Shot && !WeaponMainScript.Reload)
            {
                anim.Play("ShortBarrel2");
            }
            else if (WeaponMainScript.Reload)
            {
                anim.Play("ShortBarrel3");
            }
            else if (!anim.IsPlaying("ShortBarrel2") && !WeaponMainScript.Reload)
            {
                anim.Play("ShortBarrel1");
            }

        }
        // LongBarrel
        else if (WeaponMainScript.weaponID == 13)
        {
            // LongBarrel1 waits until LongBarrel2 is no longer playing.
            if (WeaponMainScript.Shot && !WeaponMainScript.Reload)
            {
                anim.Play("LongBarrel2");
            }
            else if (WeaponMainScript.Reload)
            {
                anim.Play("LongBarrel3");
            }
            else if (!anim.IsPlaying("LongBarrel2") && !WeaponMainScript.Reload)
            {
                anim.Play("LongBarrel1");
            }

        }

        // ThePump
        else if (WeaponMainScript.weaponID == 14)
        {
            // Reload takes over from ThePump2 at once.
            if (WeaponMainScript.Shot && !WeaponMainScript.Reload)
            {
                anim.Play("ThePump2");
            }
            else if (WeaponMainScript.Reload)
            {
                anim.Play("ThePump3");
            }
            else if (!anim.IsPlaying("ThePump2") && !WeaponMainScript.Reload)
            {
                anim.Play("ThePump1");
            }

        }

        // Freedom
        else if (WeaponMainScript.weaponID == 15)
        {
            // Freedom follows the firearm pattern with its own three clips.
            if (WeaponMainScript.Shot && !WeaponMainScript.Reload)
            {
                anim.Play("Freedom2");
            }
            else if (WeaponMainScript.Reload)
            {
                anim.Play("Freedom3");
            }
            else if (!anim.IsPlaying("Freedom2") && !WeaponMainScript.Reload)
            {
                anim.Play("Freedom1");
            }

        }

        // L7-82
        else if (WeaponMainScript.weaponID == 16)
        {
            // L782 fires, L783 reloads, L781 idles.
            if (WeaponMainScript.Shot && !WeaponMainScript.Reload)
            {
                anim.Play("L782");
            }
            else if (WeaponMainScript.Reload)
            {
                anim.Play("L783");
            }
            else if (!anim.IsPlaying("L782") && !WeaponMainScript.Reload)
            {
                anim.Play("L781");
            }

        }

        // L7-82
        else if (WeaponMainScript.weaponID == 17)
        {
            // ID 17 reuses the L7-82 clips, so it animates exactly like ID 16.
            if (WeaponMainScript.Shot && !WeaponMainScript.Reload)
            {
                anim.Play("L782");
            }
            else if (WeaponMainScript.Reload)
            {
                anim.Play("L783");
            }
            else if (!anim.IsPlaying("L782") && !WeaponMainScript.Reload)
            {
                anim.Play("L781");
            }

        }

        // GranadeLauncher
        else if (WeaponMainScript.weaponID == 18)
        {
            // GranadeLauncher1 idles only after GranadeLauncher2 stops.
            if (WeaponMainScript.Shot && !WeaponMainScript.Reload)
            {
                anim.Play("GranadeLauncher2");
            }
            else if (WeaponMainScript.Reload)
            {
                anim.Play("GranadeLauncher3");
            }
            else if (!anim.IsPlaying("GranadeLauncher2") && !WeaponMainScript.Reload)
            {
                anim.Play("GranadeLauncher1");
            }

        }

        // BigDaddy
        else if (WeaponMainScript.weaponID == 19)
        {
            // BigDaddy3 plays whenever Reload is set.
            if (WeaponMainScript.Shot && !WeaponMainScript.Reload)
            {
                anim.Play("BigDaddy2");
            }
            else if (WeaponMainScript.Reload)
            {
                anim.Play("BigDaddy3");
            }
            else if (!anim.IsPlaying("BigDaddy2") && !WeaponMainScript.Reload)
            {
                anim.Play("BigDaddy1");
            }

        }

        // BOMBS
        else if ((WeaponMainScript.weaponID == 20) || (WeaponMainScript.weaponID == 21) || (WeaponMainScript.weaponID == 22) || (WeaponMainScript.weaponID == 23))
        {
            // IDs 20 to 23 share BombPlant and BombHold and never read Reload.
            if (WeaponMainScript.Shot)
            {
                anim.Play("BombPlant");
            }    
            else if (!anim.IsPlaying("BombPlant"))
            {
                anim.Play("BombHold");
            }
        }

        // STAB
        else if ((WeaponMainScript.weaponID == 24) || (WeaponMainScript.weaponID == 25) || (WeaponMainScript.weaponID == 28) ||
           (WeaponMainScript.weaponID == 29) || 
            (WeaponMainScript.weaponID == 36) || (WeaponMainScript.weaponID == 38))
        {
            // Six IDs share the Stab clips; a stab plays out before Stab1 resumes.
            if (WeaponMainScript.Shot)
            {
                anim.Play("Stab2");
            }
            else if (!anim.IsPlaying("Stab2"))
            {
                anim.Play("Stab1");
            }
        }

        else if ((WeaponMainScript.weaponID == 26) || (WeaponMainScript.weaponID == 27) || (WeaponMainScript.weaponID == 30) || (WeaponMainScript.weaponID == 31) || (WeaponMainScript.weaponID == 32) || (WeaponMainScript.weaponID == 33) || (WeaponMainScript.weaponID == 34) || (WeaponMainScript.weaponID == 35) || (WeaponMainScript.weaponID == 39) ||
            (WeaponMainScript.weaponID == 37) || (WeaponMainScript.weaponID == 40) || (WeaponMainScript.weaponID == 41) ||
            (WeaponMainScript.weaponID == 45) || (WeaponMainScript.weaponID == 46))
        {
            // This group blends into Hit2 over 0.1 s but snaps back to Hit1 with Play once Hit2
            // ends.
            if (WeaponMainScript.Shot)
            {
                anim.CrossFade("Hit2", 0.1f);
            }
            else if (!anim.IsPlaying("Hit2"))
            {
                anim.Play("Hit1");
            }
        }

        else if ((WeaponMainScript.weaponID == 44) || (WeaponMainScript.weaponID == 43))
        {
            // For IDs 43 and 44 Hit4 is the action clip and Hit3 the idle clip.
            if (WeaponMainScript.Shot)
            {
                anim.Play("Hit4");
            }
            else if (!anim.IsPlaying("Hit4"))
            {
                anim.Play("Hit3");
            }
        }

        else if (WeaponMainScript.weaponID == 48)
        {
            // Chainsaw1 resumes only after Chainsaw2 stops.
            if (WeaponMainScript.Shot)
            {
                anim.Play("Chainsaw2");
            }
            else if (!anim.IsPlaying("Chainsaw2"))
            {
                anim.Play("Chainsaw1");
            }
        }

        else if (WeaponMainScript.weaponID == 42)
        {
            // ID 42 uses Glove2 for the action and Glove1 for idle.
            if (WeaponMainScript.Shot)
            {
                anim.Play("Glove2");
            }
            else if (!anim.IsPlaying("Glove2"))
            {
                anim.Play("Glove1");
            }
        }

        else if (WeaponMainScript.weaponID == 47)
        {
            // ID 47 uses Pan2 for the action and Pan1 for idle.
            if (WeaponMainScript.Shot)
            {
                anim.Play("Pan2");
            }
            else if (!anim.IsPlaying("Pan2"))
            {
                anim.Play("Pan1");
            }
        }


    }
}
