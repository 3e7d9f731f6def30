using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Make = Build;

/// <summary>
/// What lives outside the day (prefabs): the grunt, exploder and tank the pool copies, the
/// drops, explosions, the bomb, the spent shell and the hit effects; and the enemy pool itself.
/// </summary>
public static partial class DayScene
{
    static GameObject gruntPrefab;
    static GameObject exploderPrefab;
    static GameObject tankPrefab;
    static GameObject shellPrefab;
    static GameObject bombPrefab;
    static GameObject[] drops;

    static void MakePrefabs()
    {
        // A bomb's or rocket's blast: removes itself once its particles are gone.
        GameObject blast = Make.Obj("Blast");
        blast.AddComponent<ExplosionDespawner>();
        Host.MakePrefab(blast);

        // An exploder's blast leaves a cloud of poisonous gas that pulses five times, then is
        // switched off once its particles (5 s) are gone.
        GameObject gasBlast = Make.Obj("GasBlast");
        gasBlast.AddComponent<ExplosionDespawner>().OnlyDeactivate = true;
        gasBlast.GetComponent<ParticleSystem>().duration = 5f;
        GameObject gas = Make.Obj("PoisonGas", gasBlast.transform);
        Sphere(gas, Vector3.zero, 2.5f, true).enabled = false;
        gas.AddComponent<SmokeAreaDamage>();
        Host.MakePrefab(gasBlast);

        bombPrefab = Make.Obj("GrenadeBomb");
        Sphere(bombPrefab, Vector3.zero, 0.3f, true);
        bombPrefab.AddComponent<MeshRenderer>();
        ExplosionMano bomb = bombPrefab.AddComponent<ExplosionMano>();
        bomb.Granade = true;
        bomb.timer = 2f;
        bomb.damage = 250f;
        bomb.radius = 4f;
        bomb.explosionPrefab = blast.transform;
        bomb.audioClip = MenuParts.Clip("Grenade Blast", 1f);
        Host.MakePrefab(bombPrefab);

        shellPrefab = Make.Obj("Shell");
        shellPrefab.AddComponent<Rigidbody>();
        shellPrefab.AddComponent<ShellDrop>().force = 60f;
        shellPrefab.AddComponent<rigidbodyReset>();
        Host.MakePrefab(shellPrefab);

        gruntPrefab = EnemyPrefab("Grunt", 'G', 2f, new Vector3(1f, 1.8f, 1f), blast);
        exploderPrefab = EnemyPrefab("Exploder", 'E', 3f, new Vector3(0.8f, 1.4f, 0.8f), gasBlast);
        tankPrefab = EnemyPrefab("Tank", 'T', 1.5f, new Vector3(1.4f, 2.4f, 1.4f), blast);

        // Teeth and fangs (many particles a drop, collected by PickUpManager), then the drops
        // that collect themselves (DropParticlePhysics with its flag).
        string[] dropNames = { "TeethDrop", "FangDrop", "PistolAmmoDrop", "RifleAmmoDrop", "ShotgunAmmoDrop", "ExplosiveAmmoDrop", "HealthDrop", "ShieldDrop" };
        drops = new GameObject[dropNames.Length];
        for (int i = 0; i < dropNames.Length; i++)
        {
            drops[i] = Make.Obj(dropNames[i]);
            ParticleSystem particles = drops[i].AddComponent<ParticleSystem>();
            particles.maxParticles = i < 2 ? 20 : 1;
            if (i >= 2)
            {
                DropParticlePhysics physics = drops[i].AddComponent<DropParticlePhysics>();
                physics.speed = 5f;
                physics.pistolAmmo = i == 2;
                physics.rifleAmmo = i == 3;
                physics.shotGunAmmo = i == 4;
                physics.explosiveAmmo = i == 5;
                physics.healthPack = i == 6;
                physics.shield = i == 7;
            }
            Host.MakePrefab(drops[i]);
        }
    }

    /// <summary>
    /// An enemy (G grunt, E exploder, T tank) as the pool copies it. The agent comes first, so it
    /// is on when the AI's first decision walks it; the AI's Awake switches the copy off.
    /// </summary>
    static GameObject EnemyPrefab(string name, char kind, float speed, Vector3 size, GameObject blast)
    {
        GameObject enemy = Make.Obj(name, null, "Enemy");
        enemy.layer = EnemyLayer;
        NavMeshAgent agent = enemy.AddComponent<NavMeshAgent>();
        agent.speed = speed;
        Animation animation = kind == 'E'
            ? Animated(enemy, Clip("Exploder Run", 0.8f, true), Clip("Exploder Explode", 0.5f, false))
            : Animated(enemy, Clip(name + " Run", 1f, true), Clip(name + " Attack", 0.8f, false), Clip(name + " Hurt", 0.3f, false), Clip(name + " Death", 1f, false));
        Box(enemy, new Vector3(0f, size.y / 2f, 0f), size, false);
        if (kind == 'E')
        {
            // Bumping into the player or a fence sets it off (ExploderTrigger's collisions).
            enemy.AddComponent<Rigidbody>().useGravity = false;
        }
        MeshRenderer body = enemy.AddComponent<MeshRenderer>();
        enemy.AddComponent<AudioSource>().playOnAwake = false;

        GameObject dropPosition = At(Make.Obj("DropPos", enemy.transform), 0f, 0.5f, 0f);
        GameObject bar = At(Make.Obj("HealthBar", enemy.transform, null, false), 0f, size.y + 0.3f, 0f);
        bar.AddComponent<LookAtCamera>();
        Slider slider = Make.Add<Slider>("HealthSlider", bar.transform);
        GameObject sick = At(Make.Obj("SickParticle", enemy.transform, null, false), 0f, 1f, 0f);
        sick.AddComponent<ParticleSystem>();

        EnemyHealthMana health;
        if (kind == 'E')
        {
            ExploderAI ai = enemy.AddComponent<ExploderAI>();
            ai.inflation = MenuParts.Clip("Inflation", 0.5f);
            ai.explosionPrefab = blast.transform;
            health = enemy.AddComponent<EnemyHealthMana>();
            health.Exploder = true;
            ai.enemyHealthMana = health;
            enemy.AddComponent<ExploderTrigger>();
        }
        else
        {
            // The swing's hit zone, and the linecast that finds a fence in the way.
            GameObject sphereObject = At(Make.Obj("DamageSphere", enemy.transform), 0f, 1f, 1f);
            SphereCollider sphere = Sphere(sphereObject, Vector3.zero, 1f, true);
            DamageSphere damageSphere = sphereObject.AddComponent<DamageSphere>();
            EnemyTvorosCheck check = enemy.AddComponent<EnemyTvorosCheck>();
            check.start = At(Make.Obj("RayStart", enemy.transform), 0f, 1f, 0f).transform;
            check.end = At(Make.Obj("RayEnd", enemy.transform), 0f, 1f, 2f).transform;
            check.mask = 1 << FenceLayer;
            if (kind == 'G')
            {
                GruntAI ai = enemy.AddComponent<GruntAI>();
                ai.damageSphere = sphere;
                ai.bodyRenderer = body;
                ai.tvorosCheck = check;
                damageSphere.Grunt = true;
            }
            else
            {
                TankAI ai = enemy.AddComponent<TankAI>();
                ai.damageSphere = sphere;
                ai.bodyRenderer = body;
                ai.tvorosCheck = check;
                damageSphere.Tank = true;
            }
            health = enemy.AddComponent<EnemyHealthMana>();
            health.Grunt = kind == 'G';
            health.Tank = kind == 'T';
        }
        health.healthSlider = slider;
        health.healthBar = bar;
        health.particlePos = dropPosition.transform;
        health.sickParticle = sick;
        health.HurtAudioFx = new AudioClip[] { MenuParts.Clip(name + " Hurt 1", 0.4f), MenuParts.Clip(name + " Hurt 2", 0.4f) };
        health.EatingAudioFx = new AudioClip[] { MenuParts.Clip(name + " Eat 1", 0.5f), MenuParts.Clip(name + " Eat 2", 0.5f) };
        health.AttackAudioFx = MenuParts.Clip(name + " Attack", 0.4f);

        Host.MakePrefab(enemy);
        return enemy;
    }

    /// <summary>
    /// The enemy pool (the spawner deploys from it) and the drops PickUpManager pools.
    /// </summary>
    static void Enemies()
    {
        EnemyPool pool = Make.Add<EnemyPool>("EnemyPool");
        pool.gruntCount = 6;
        pool.exploderCount = 3;
        pool.tankCount = 2;
        pool.Grunts = new GameObject[] { gruntPrefab };
        pool.Exploder = new GameObject[] { exploderPrefab };
        pool.Tank = new GameObject[] { tankPrefab };
        spawner.enemyPool = pool;

        pickUps.teethParticle = drops[0];
        pickUps.fangParticle = drops[1];
        pickUps.pistolAmmoParticle = drops[2];
        pickUps.rifleAmmoParticle = drops[3];
        pickUps.shotgunAmmoParticle = drops[4];
        pickUps.explosiveAmmoParticle = drops[5];
        pickUps.healthParticle = drops[6];
        pickUps.shieldParticle = drops[7];
        pickUps.weaponMainScript = weaponMain;
        pickUps.playerHealth = playerHealth;
        gameManager.pickUpManager = pickUps;
    }

    /// <summary>
    /// The melee hit effects' pools (blood on enemies, splinters on wood), each effect a short
    /// flash that hides itself.
    /// </summary>
    static MeleeEffectPool EffectPool(string name)
    {
        GameObject effect = Make.Obj(name + "Effect");
        effect.AddComponent<ParticleSystem>();
        effect.AddComponent<BlyktAutoDisable>().Ilgis = 0.5f;
        Host.MakePrefab(effect);

        MeleeEffectPool pool = Make.Add<MeleeEffectPool>(name + "Effects");
        pool.obijektas = effect;
        pool.poolas = pool.transform;
        return pool;
    }
}
