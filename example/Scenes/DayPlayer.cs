/*
 * Builds the day's player in code: a tagged body with IK, movement and health, a hidden shield,
 * the weapon HUD, the weapons rig under one Arms animation, and three ammo boxes handed to the
 * upgrades object. Player fills the static fields below in a fixed order, because later steps read
 * them: weaponHud must exist before Weapons runs, and weaponMain exists only once Weapons has run.
 * Weapons walks Arsenal.Weapons in order, giving each row a pair of grip targets and a
 * ManoWeaponScript from Weapon, whose clips AddClips adds to a shared dictionary. Weapon reads
 * shellPrefab and bombPrefab, so MakePrefabs must run before Player.
 */
using System.Collections.Generic;
using UnityEngine;
using RootMotion.FinalIK;
using Make = Build;

/// <summary>
/// The player: health, movement, the IK hands and the weapons. WeaponChooser switches on the
/// weapons whose ids WeaponBox holds; all weapons sit under one Animation (Arms) that plays the
/// clips WeaponAnimations names for each id, and the clips' events reach the scripts beside it
/// (MeleeTriggerEnabler and the gloves' enabler, ReloadSoundEvent, WeaponAnimMagFix,
/// TurnOffRocket, ChainsawTrigger).
/// </summary>
public static partial class DayScene
{
    // The fists' damage a hit, as their prefab holds it: they have no levels (never bought).
    const float FistDamage = 20f;

    /// <summary>
    /// Set in Player before Weapons is called, since Weapons writes playerHealth.Weapons; Enemies
    /// later hands this and weaponMain to the pick-up manager, so Enemies must run after Player.
    /// </summary>
    static PlayerHealth playerHealth;
    /// <summary>
    /// Set only inside Weapons; the HUD and the ammo boxes take it after that call returns.
    /// </summary>
    static WeaponMainScript weaponMain;
    /// <summary>
    /// Made before Weapons runs, because Weapon copies it into each weapon's uimaster; made later,
    /// every weapon would keep null.
    /// </summary>
    static Master weaponHud;
    /// <summary>
    /// These pools are copied into each weapon and blade as it is built, so a value assigned after
    /// Player no longer reaches the weapons.
    /// </summary>
    static Transform bulletPool;
    static Transform bombPool;
    static MeleeEffectPool bloodEffects;
    static MeleeEffectPool woodEffects;

    static void Player()
    {
        GameObject player = Make.Obj("Player", null, "Player");
        Box(player, new Vector3(0f, 1f, 0f), new Vector3(0.8f, 2f, 0.8f), false);
        player.AddComponent<Rigidbody>().useGravity = false;
        player.AddComponent<Animator>();
        FullBodyBipedIK ik = player.AddComponent<FullBodyBipedIK>();
        PlayerMovementNew movement = player.AddComponent<PlayerMovementNew>();
        playerHealth = player.AddComponent<PlayerHealth>();
        playerHealth.ik = ik;
        playerHealth.movement = movement;
        playerHealth.reviveAmount = 50f;
        playerHealth.inGameStarManager = stars;
        playerHealth.audioMana = audioMana;
        playerHealth.hurtClip = MenuParts.Clip("Player Hurt", 0.5f);
        playerHealth.hurtClip2 = MenuParts.Clip("Player Hurt 2", 0.5f);
        playerHealth.deathClip = MenuParts.Clip("Player Death", 1f);
        playerHealth.healthPickUpFX = Make.Add<ParticleSystem>("HealFX", player.transform);

        // The attract point sits at the height of the enemies' DropPos (0.5) and carries its name
        // as its tag.
        At(Make.Obj("PickUpAttract", player.transform, "PickUpAttract"), 0f, 0.5f, 0f);

        // The shield starts inactive; it spins its own transform (Child_Tr) around the player
        // (Parent_Tr), with the visible mesh one level below.
        ShieldSpinAround shield = Make.Add<ShieldSpinAround>("Shield", player.transform, null, false);
        shield.speed = 180f;
        shield.lerpSpeed = 4f;
        shield.Parent_Tr = player.transform;
        shield.Child_Tr = shield.transform;
        shield.shield = Make.Obj("ShieldMesh", shield.transform).transform;
        shield.shield.gameObject.AddComponent<MeshRenderer>();
        playerHealth.shieldObj = shield;

        // The HUD's two texts are its children under uiRoot; its WeaponMainScript is filled only
        // after Weapons has made weaponMain.
        weaponHud = Make.Add<Master>("WeaponHUD", uiRoot);
        weaponHud.WName = Make.Text("WeaponName", weaponHud.transform);
        weaponHud.WBullets = Make.Text("WeaponAmmo", weaponHud.transform);
        Weapons(player.transform, ik);
        weaponHud.WeaponMainScript = weaponMain;

        // The Ammo Box upgrade's boxes (off until bought), where standing refills the weapon.
        string[] boxes = { "AmmoBoxHouse", "AmmoBoxMill", "AmmoBoxRoad" };
        // boxes, boxPlaces and made are matched by index, and made has a fixed length of 3, so a
        // fourth box name without a fourth place and a larger array throws
        // IndexOutOfRangeException.
        Vector3[] boxPlaces = { new Vector3(-6f, 0f, 2f), new Vector3(6f, 0f, 2f), new Vector3(8f, 0f, -8f) };
        GameObject[] made = new GameObject[3];
        for (int i = 0; i < boxes.Length; i++)
        {
            // Each box starts inactive and is placed in world space, since it has no parent.
            made[i] = Make.Obj(boxes[i], null, null, false);
            made[i].transform.position = boxPlaces[i];
            Box(made[i], new Vector3(0f, 1f, 0f), new Vector3(2f, 2f, 2f), true);
            made[i].AddComponent<AmmoBox>().WeaponMainScript = weaponMain;
        }
        // The upgrades object gets the boxes by position in the array: house, mill, road.
        upgrades.ammoBoxHouse = made[0];
        upgrades.ammoBoxMill = made[1];
        upgrades.ammoBoxRoad = made[2];
    }

    static void Weapons(Transform player, FullBodyBipedIK ik)
    {
        GameObject weapons = Make.Obj("Weapons", player, "WeaponMainScript");
        playerHealth.Weapons = weapons;
        weaponMain = weapons.AddComponent<WeaponMainScript>();
        weaponMain.SlotNum = 8;
        weaponMain.slotsNumArray = new int[9];
        // Empty lists, so the weapon script starts from empty lists rather than null.
        weaponMain.pistols = new List<int>();
        weaponMain.rifles = new List<int>();
        weaponMain.shotguns = new List<int>();
        weaponMain.explosives = new List<int>();
        WeaponChooser chooser = weapons.AddComponent<WeaponChooser>();
        chooser.WeaponMainScriptee = weaponMain;
        ArmPosition arms = weapons.AddComponent<ArmPosition>();
        arms.ik = ik;
        arms.WeaponMainScript = weaponMain;
        weaponMain.ArmPostion = arms;

        // Every weapon is a child of Arms, so its one Animation plays all weapons' clips, and clip
        // events reach the event scripts added beside it.
        GameObject armsObject = Make.Obj("Arms", weapons.transform);
        Animation animation = armsObject.AddComponent<Animation>();
        WeaponAnimations weaponAnimations = armsObject.AddComponent<WeaponAnimations>();
        weaponAnimations.WeaponMainScript = weaponMain;
        MeleeTriggerEnabler meleeEnabler = armsObject.AddComponent<MeleeTriggerEnabler>();
        MeleeTriggerEnablerGloves glovesEnabler = armsObject.AddComponent<MeleeTriggerEnablerGloves>();
        ReloadSoundEvent reloadSound = armsObject.AddComponent<ReloadSoundEvent>();
        WeaponAnimMagFix magFix = armsObject.AddComponent<WeaponAnimMagFix>();
        magFix.weaponMainScript = weaponMain;
        weaponMain.weaponAnimMagFix = magFix;
        TurnOffRocket rocketSwap = armsObject.AddComponent<TurnOffRocket>();
        ChainsawTrigger chainsawTrigger = armsObject.AddComponent<ChainsawTrigger>();
        chainsawTrigger.source = armsObject.AddComponent<AudioSource>();
        chainsawTrigger.attack = MenuParts.Clip("Chainsaw Attack", 0.6f);

        // One hand point shared by the magazine fix and the rocket swap; RocketHandInfo hangs from
        // it.
        Transform hand = At(Make.Obj("Hand", armsObject.transform), 0.3f, 1.2f, 0.4f).transform;
        magFix.hand = hand;
        rocketSwap.handPos = hand;
        rocketSwap.rocketHandInfo = Make.Obj("RocketHandInfo", hand).transform;

        // A pair of hand targets a grip, apart from each other so the hands visibly follow them.
        Transform grips = Make.Obj("Grips", armsObject.transform).transform;
        // Shared across all weapons, so AddClips can skip a reload or idle clip name that an
        // earlier weapon already added.
        Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
        // Only the non-fist weapons go in, in Arsenal order, so the fists (id 0) never appear in
        // WeaponsToChoose.
        List<ManoWeaponScript> chosen = new List<ManoWeaponScript>();
        for (int i = 0; i < Arsenal.Weapons.Length; i++)
        {
            string grip = Arsenal.Weapons[i].grip;
            // Make.Set finds the ArmPosition field named after the grip and throws
            // MissingFieldException if it has none. The pistol's grip XL9mm fills XL9mmLeft and
            // XL9mmRight at x -0.2 and 0.2; z is 0.3 + 0.1 × i, so 0.4 for the pistol (i = 1) and
            // 1.0 for the chainsaw (i = 7). Two rows with the same grip would overwrite the same
            // fields.
            Make.Set(arms, grip + "Left", At(Make.Obj(grip + "Left", grips), -0.2f, 1f, 0.3f + 0.1f * i).transform);
            Make.Set(arms, grip + "Right", At(Make.Obj(grip + "Right", grips), 0.2f, 1f, 0.3f + 0.1f * i).transform);

            // The weapon and its children must exist before the wiring below searches them.
            ManoWeaponScript weapon = Weapon(Arsenal.Weapons[i], armsObject.transform, animation, clips);
            // Melee weapons never reload, so they have no reload sound script.
            if (!weapon.Melee)
            {
                weapon.ReloadSoundM = reloadSound;
            }
            if (weapon.weaponId == 0)
            {
                // Passing true also finds components on inactive objects; only the fists' object
                // starts active.
                foreach (MeleeTriggerSenderGloves fist in weapon.GetComponentsInChildren<MeleeTriggerSenderGloves>(true))
                {
                    fist.meleeTriggerEneblerGloves = glovesEnabler;
                }
            }
            else
            {
                chosen.Add(weapon);
            }
            // This search must include inactive objects: every weapon but the fists starts
            // inactive, so without true no blade sender would be wired.
            foreach (MeleeTriggerSender blade in weapon.GetComponentsInChildren<MeleeTriggerSender>(true))
            {
                blade.meleeTriggerEnebler = meleeEnabler;
            }
            // Rocket and RocketPos are the children the 'R' branch of Weapon makes; renaming them
            // there makes Find return null, and reading gameObject from that null then throws.
            if (weapon.weaponId == 19)
            {
                rocketSwap.Weapon = weapon.Maketas.transform;
                rocketSwap.rocket = weapon.Maketas.transform.Find("Rocket").gameObject;
                rocketSwap.realPos = weapon.Maketas.transform.Find("RocketPos");
            }
            if (weapon.weaponId == 48)
            {
                // Saw is made inactive in the 'S' branch; Transform.Find still finds inactive
                // children.
                chainsawTrigger.trigger = weapon.transform.Find("Saw").gameObject;
            }
        }
        chooser.WeaponsToChoose = chosen.ToArray();
    }

    /// <summary>
    /// One weapon from its Arsenal row, with its levels from there: the fists are on (slot 0),
    /// the others off until the chooser switches on the slotted ones.
    /// </summary>
    static ManoWeaponScript Weapon(Arsenal.Weapon row, Transform arms, Animation animation, Dictionary<string, AnimationClip> clips)
    {
        int id = row.id;
        string name = row.name;
        char kind = row.kind;
        // Only the fists (id 0) start active.
        GameObject weaponObject = Make.Obj(name, arms, null, id == 0);
        ManoWeaponScript weapon = weaponObject.AddComponent<ManoWeaponScript>();
        weapon.weaponName = name;
        weapon.weaponId = id;
        // These flags come from the row's kind. The fists (F) count as melee, and Other is true
        // only for bombs (B).
        weapon.Gun = row.Gun;
        weapon.Melee = row.Melee;
        weapon.Other = row.Explosive;
        weapon.uimaster = weaponHud;
        weapon.Volume = 1f;
        weapon.ShootingVolume = 1f;
        weapon.ReloadSpeed = 1.5f;
        // The fire clip's name, the same name AddClips registers on the shared Animation.
        weapon.AnimName = row.fire;
        weapon.AnimationList = animation;
        weapon.Maketas = Make.Obj(name + "Model", weaponObject.transform);
        weapon.Maketas.AddComponent<MeshRenderer>();

        AddClips(kind, row.fire, row.reload, row.idle, animation, clips);

        // One WeaponObject per level row; the fists have none, so an empty array.
        weapon.weaponObject = Arsenal.Levels(row);

        if (weapon.Gun)
        {
            weapon.bulletOutTransform = At(Make.Obj(name + "Out", weaponObject.transform), 0f, 1f, 0.8f).transform;
            weapon.Pool = bulletPool;
            weapon.pooledAmount = 5;
            weapon.Shot1 = MenuParts.Clip(name + " Shot", 0.3f);
            weapon.Shot2 = MenuParts.Clip(name + " Silenced Shot", 0.3f);
            weapon.ReloadClip1 = MenuParts.Clip(name + " Mag Out", 0.3f);
            weapon.ReloadClip2 = MenuParts.Clip(name + " Mag In", 0.3f);
            weapon.parentWeapon = weapon.Maketas;
            Make.Obj(name + "Mag", weapon.Maketas.transform).AddComponent<MaggazineGoesToScript>().manoWeaponScript = weapon;
            // Every gun level shares one bullet (or, for kind R, rocket) prefab and one
            // muzzle-flash prefab, set by the loop below.
            GameObject bullet = kind == 'R' ? Rocket(name) : Bullet(name);
            GameObject flash = Make.Obj(name + "Flash");
            flash.AddComponent<BlyktAutoDisable>();
            Host.MakePrefab(flash);
            foreach (WeaponObject data in weapon.weaponObject)
            {
                data.Bullet = bullet;
                data.Blykst = flash;
            }
            // Gun covers only G and R, so the else branch is the rocket launcher. Its RocketPos
            // and Rocket names must match the Finds in Weapons.
            if (kind == 'G')
            {
                weapon.ThrowShell = true;
                weapon.Shell = shellPrefab;
                weapon.ShellOutPos = At(Make.Obj(name + "ShellOut", weapon.Maketas.transform), 0.1f, 1f, 0.4f).transform;
            }
            else
            {
                At(Make.Obj("RocketPos", weapon.Maketas.transform), 0f, 1.1f, 0.6f);
                Make.Obj("Rocket", weapon.Maketas.transform).AddComponent<MeshRenderer>();
            }
            // Four mod names are needed: the pistol's list gives PistolRedDot, PistolGrip,
            // PistolLaser and PistolLongMag, paired by index with PistolStockA to PistolStockD.
            // All eight parts start inactive.
            string[] mods = row.mods;
            if (mods != null)
            {
                // Shown when owned (ManoWeaponScript reads the saved A to D), the stock parts otherwise.
                GameObject[] parts = new GameObject[8];
                for (int i = 0; i < 4; i++)
                {
                    parts[i] = Make.Obj(name + mods[i], weapon.Maketas.transform, null, false);
                    parts[i + 4] = Make.Obj(name + "Stock" + (char)('A' + i), weapon.Maketas.transform, null, false);
                }
                weapon.Amod = parts[0];
                weapon.Bmod = parts[1];
                weapon.Cmod = parts[2];
                weapon.Dmod = parts[3];
                weapon.Amodsw = parts[4];
                weapon.Bmodsw = parts[5];
                weapon.Cmodsw = parts[6];
                weapon.Dmodsw = parts[7];
            }
        }
        else if (weapon.Other)
        {
            // Bombs are counted on the weapon itself (the levels only set guns' rounds): level 1's
            // amount.
            weapon.BulletCount = weapon.weaponObject[0].explAmount;
            // For the grenade: level 1's amount column is 2, so BulletCount is 2, and MagCount is
            // the row's magazines, 1.
            weapon.MagCount = row.magazines;
            weapon.Bomb = bombPrefab;
            weapon.BombSpawnPos = At(Make.Obj(name + "Spawn", weaponObject.transform), 0f, 0.2f, 1f).transform;
            weapon.Pool = bombPool;
            weapon.pooledAmount = 3;
        }
        else if (kind == 'S')
        {
            // The saw zone starts inactive; the Find in Weapons hands it to the ChainsawTrigger.
            // Chainsaw level 1 melee damage is 20, so the saw deals 40.
            GameObject saw = At(Make.Obj("Saw", weaponObject.transform, null, false), 0f, 1f, 1.1f);
            Sphere(saw, Vector3.zero, 0.6f, true);
            ChainSawDamage sawDamage = saw.AddComponent<ChainSawDamage>();
            // The saw's own damage, as its prefab holds it: level 1's, doubled as for melee hits.
            sawDamage.Damage = 2 * weapon.weaponObject[0].MeleeDamage;
            sawDamage.Heavy = true;
            MeleeEffects(sawDamage, saw.transform);
        }
        else if (kind == 'M')
        {
            // Melee blades are centred (x 0) with radius 0.6, 1 unit ahead.
            weapon.MeleeScript1 = Blade(name + "Blade", weaponObject.transform, 0f, 0.6f, false);
        }
        else
        {
            // Only the fists (kind F) reach here: two fist zones at x -0.3 and 0.3, radius 0.45,
            // sharing FistDamage.
            weapon.meleeDamage = FistDamage;
            weapon.MeleeScript1 = Blade("FistLeft", weaponObject.transform, -0.3f, 0.45f, true);
            weapon.MeleeScript2 = Blade("FistRight", weaponObject.transform, 0.3f, 0.45f, true);
        }
        return weapon;
    }

    /// <summary>
    /// The weapon's clips on the Arms animation, with the events the scripts beside it answer.
    /// </summary>
    static void AddClips(char kind, string fire, string reload, string idle, Animation animation, Dictionary<string, AnimationClip> clips)
    {
        AnimationClip fireClip;
        // After the length and loop flag, each time is followed by the event that fires then, all
        // within the clip's length. The fists switch the right zone on from 0.1 to 0.2 and the
        // left from 0.25 to 0.35 within 0.5.
        if (kind == 'F')
        {
            fireClip = Clip(fire, 0.5f, false, 0.1f, "EnableRight", 0.2f, "DisableRight", 0.25f, "EnableLeft", 0.35f, "DisableLeft");
        }
        else if (kind == 'M')
        {
            fireClip = Clip(fire, 0.5f, false, 0.15f, "EnableTrigger", 0.35f, "DisableTrigger");
        }
        else if (kind == 'S')
        {
            fireClip = Clip(fire, 0.6f, false, 0.05f, "ChainsawAtt", 0.5f, "ChainsawIdle");
        }
        else if (kind == 'R')
        {
            fireClip = Clip(fire, 0.3f, false, 0.05f, "Turnoffrocket");
        }
        else
        {
            // Guns (G) and bombs (B) get a fire clip without events: 0.15 for guns, 0.4 for bombs.
            fireClip = Clip(fire, kind == 'B' ? 0.4f : 0.15f, false);
        }
        // Fire clips are not checked against the dictionary, unlike reload and idle clips.
        AddClip(fireClip, animation, clips);

        // Weapons may share their reload and idle clips (WeaponAnimations reuses some).
        if (reload != "-" && !clips.ContainsKey(reload))
        {
            if (kind == 'R')
            {
                // The rocket reload adds the rocket hand-over events (SetRocketToHand,
                // SetRocketToRealPos) between the gun's magazine and parenting events.
                AddClip(Clip(reload, 1.5f, false, 0.1f, "GarsasA", 0.3f, "ParentToHand", 0.3f, "SetRocketToHand",
                    1.1f, "GarsasB", 1.2f, "SetRocketToRealPos", 1.3f, "ParentToWeapon"), animation, clips);
            }
            else if (kind == 'G')
            {
                AddClip(Clip(reload, 1.5f, false, 0.1f, "GarsasA", 0.3f, "ParentToHand", 1.1f, "GarsasB", 1.3f, "ParentToWeapon"), animation, clips);
            }
            else
            {
                AddClip(Clip(reload, 1.5f, false), animation, clips);
            }
        }
        if (!clips.ContainsKey(idle))
        {
            AddClip(Clip(idle, 1f, true), animation, clips);
        }
    }

    static void AddClip(AnimationClip clip, Animation animation, Dictionary<string, AnimationClip> clips)
    {
        // The dictionary entry is keyed by the clip's own name, the same key the ContainsKey
        // checks in AddClips use.
        clips[clip.name] = clip;
        animation.AddClip(clip, clip.name);
    }

    /// <summary>
    /// A melee hit zone: off until the swing's event switches it on (through the sender).
    /// </summary>
    static MeleeDamage Blade(string name, Transform weapon, float x, float radius, bool fist)
    {
        // Fists sit a little closer (z 0.9) than other blades (z 1), all at height 1.
        GameObject blade = At(Make.Obj(name, weapon), x, 1f, fist ? 0.9f : 1f);
        // The collider is disabled here; the swing's event switches it on through the sender added
        // below.
        Sphere(blade, Vector3.zero, radius, true).enabled = false;
        MeleeDamage damage = blade.AddComponent<MeleeDamage>();
        damage.fists = fist;
        MeleeEffects(damage, blade.transform);
        if (fist)
        {
            // The fist on the positive x side (0.3) is marked as the right one.
            blade.AddComponent<MeleeTriggerSenderGloves>().IAmRight = x > 0f;
        }
        else
        {
            blade.AddComponent<MeleeTriggerSender>();
        }
        return damage;
    }

    /// <summary>
    /// The stone and metal effects use the wood pool too; this MeleeDamage overload and the
    /// ChainSawDamage one differ only in their hit sounds.
    /// </summary>
    static void MeleeEffects(MeleeDamage damage, Transform place)
    {
        damage.effectPlace = place;
        damage.BloodeffectPoolScript = bloodEffects;
        damage.WoodeffectPoolScript = woodEffects;
        damage.SienaseffectPoolScript = woodEffects;
        damage.MetaleffectPoolScript = woodEffects;
        damage.BloodAudioFx = MenuParts.Clip("Blood Hit", 0.3f);
        damage.WoodAudioFx = MenuParts.Clip("Wood Hit", 0.3f);
    }

    static void MeleeEffects(ChainSawDamage damage, Transform place)
    {
        damage.effectPlace = place;
        damage.BloodeffectPoolScript = bloodEffects;
        damage.WoodeffectPoolScript = woodEffects;
        damage.SienaseffectPoolScript = woodEffects;
        damage.MetaleffectPoolScript = woodEffects;
        damage.BloodAudioFx = MenuParts.Clip("Saw Blood", 0.3f);
        damage.WoodAudioFx = MenuParts.Clip("Saw Wood", 0.3f);
    }

    /// <summary>
    /// A gun's bullet prefab (ManoWeaponScript writes its damage, then pools copies).
    /// </summary>
    static GameObject Bullet(string name)
    {
        // Tagged Bullet like the rocket; compared with the rocket, it is faster (40 against 25)
        // and has half its lifetime (1 against 2).
        GameObject bullet = Make.Obj(name + "Bullet", null, "Bullet");
        Sphere(bullet, Vector3.zero, 0.15f, true);
        ManoBulletMover mover = bullet.AddComponent<ManoBulletMover>();
        mover.Speed = 40f;
        mover.LifeTime = 1f;
        mover.Ilgis = 0.1f;
        mover.trail = bullet.AddComponent<TrailRenderer>();
        Host.MakePrefab(bullet);
        return bullet;
    }

    /// <summary>
    /// The rocket launcher's rocket: it whooshes, bangs on a hit and shakes the camera.
    /// </summary>
    static GameObject Rocket(string name)
    {
        GameObject rocket = Make.Obj(name + "Rocket", null, "Bullet");
        Sphere(rocket, Vector3.zero, 0.2f, true);
        rocket.AddComponent<MeshRenderer>();
        ManoBulletMover2 mover = rocket.AddComponent<ManoBulletMover2>();
        mover.Speed = 25f;
        mover.LifeTime = 2f;
        mover.soundFx = rocket.AddComponent<AudioSource>();
        mover.Whoosh = MenuParts.Clip("Whoosh", 1f);
        mover.Bam = MenuParts.Clip("Bam", 0.5f);
        // The rocket's own AudioSource plays its whoosh and bang.
        mover.camShakes = true;
        mover.flames = Make.Obj("Flames", rocket.transform);
        mover.flames.AddComponent<ParticleSystem>();
        Host.MakePrefab(rocket);
        return rocket;
    }
}
