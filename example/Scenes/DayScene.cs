using System.Collections.Generic;
using UnityEngine;
using Thinksquirrel.Utilities;
using Make = Build;

/// <summary>
/// Scene 3, the day: the farm (crops, fences, the weather), the managers (upgrades, the day's
/// table, enemy strength, tasks, plants), the player with the loadout WeaponBox brought from the
/// menus, the enemy pool and spawner, drops, sound, and the HUD with its panels and the tutorial.
/// Made in the order the scripts' Awakes need: upgrades before GameManager (day length), the
/// ambient music before GameManager (it starts the day's track), GameManager before the star
/// manager and EnemyDiffIncresier, EnemyDiffIncresier before EnemyData. The other parts are in
/// DayWorld.cs, DayPlayer.cs, DayEnemies.cs and DayUI.cs.
/// </summary>
public static partial class DayScene
{
    // The layers the scripts name: fences (EnemyTvorosCheck's linecast) and enemies (what the
    // plant indicators look for).
    const int FenceLayer = 8;
    const int EnemyLayer = 9;

    // The days, by number (InGameStarManager reads days[whichLevel], so the list is in day order):
    // weather (S sunny, R light rain, H heavy rain), crops (C carrots, P pumpkins, B cabbages,
    // W watermelons, K corns), then the tasks (three at most, as the star manager has three
    // slots): survive, plants to save, take no damage, only melee, only guns, revive, kills with
    // fists, avoid poisonous gas.
    static readonly string[] Days =
    {
        "0 S C     1 0 0 0 0 0 0 0",
        "1 S CP    1 4 0 0 0 0 0 0",
        "2 R CP    1 0 1 0 0 0 0 0",
        "3 H WK    0 0 1 1 1 0 0 0",
        "4 S CPBWK 1 0 0 0 0 0 1 1",
    };

    // The waves: day, the second it deploys at, grunts, exploders, tanks, spawn points A to L.
    static readonly string[] Waves =
    {
        "0 2 2 0 0 EFG",
        "1 2 2 0 0 EFG",
        "1 6 1 1 0 FG",
        "2 2 2 0 0 DE",
        "2 8 1 0 1 F",
        "3 2 1 1 0 F",
        "3 6 2 0 0 G",
        "4 2 4 1 0 EF",
        "4 8 4 0 1 G",
    };

    // Made during one Build and read by its parts.
    static GameManager gameManager;
    static UpgradesManager upgrades;
    static InGameStarManager stars;
    static CalculatePlants calculatePlants;
    static PlantManager plantManager;
    static AudioMana audioMana;
    static InGameBackgroundSound ambient;
    static Money money;
    static SetGraphicsInBegining graphics;

    public static void Build()
    {
        Host.SetLayer(FenceLayer, "Tvoros");
        Host.SetLayer(EnemyLayer, "Enemy");
        MakePrefabs();

        Settings();
        Managers();
        World();
        Player();
        UI();
        Enemies();

        // The VoxelBusters demo utility: its Start takes a screenshot.
        Make.Add<VoxelBusters.NativePlugins.Demo.Utility>("ScreenshotUtility");
    }

    /// <summary>
    /// The saved settings, the camera with its shake, the sun, the sound effects and the ambient
    /// music, the purse and (when the day starts without the menus) an empty loadout box.
    /// </summary>
    static void Settings()
    {
        LowSettingChange lowSettings = Make.Add<LowSettingChange>("Scripts", null, "Scripts");
        GameObject settings = Make.Obj("Settings");
        settings.AddComponent<NormalTimeScale>();
        settings.AddComponent<SetSettings>();
        settings.AddComponent<TotalTimeSaver>();
        graphics = settings.AddComponent<SetGraphicsInBegining>();

        GameObject camera = Make.Obj("MainCamera", null, "MainCamera");
        camera.transform.position = new Vector3(0f, 12f, -10f);
        camera.transform.rotation = Quaternion.Euler(45f, 0f, 0f);
        camera.AddComponent<CameraShake>();

        Light sun = Make.Add<Light>("Sun", null, "Sun");
        graphics.lighting = sun;
        graphics.lowsettingchange = lowSettings;
        // FpsObj is made with the HUD.

        // The sound effects: the code plays tickets 1, 6, 7, 8, 9, 14 and 16 itself.
        audioMana = Make.Add<AudioMana>("AudioFX", null, "AudioFX");
        audioMana.gameObject.AddComponent<AudioSource>().playOnAwake = false;
        string[] fx = { "Click", "Pick Up", "Pop", "Swoosh", "Coin", "Step", "Hurt 1", "Death", "Hurt 2", "Hit",
            "Reload", "Empty", "Jump", "Splash", "Explosion", "Whistle", "Heal" };
        foreach (string name in fx)
        {
            audioMana.FXList.Add(MenuParts.Clip(name, 0.5f));
        }

        GameObject music = Make.Obj("AmbientSound");
        AudioSource source = music.AddComponent<AudioSource>();
        source.loop = true;
        MusicPlayer player = music.AddComponent<MusicPlayer>();
        player.audioSource = source;
        ambient = music.AddComponent<InGameBackgroundSound>();
        ambient.player = player;
        ambient.audioSrc = source;
        ambient.sunnyDay = MenuParts.Clip("Sunny Day", 60f);
        ambient.transistion = MenuParts.Clip("Transition", 3f);
        ambient.sunnyNight = MenuParts.Clip("Sunny Night", 60f);
        ambient.lightRain = MenuParts.Clip("Light Rain", 60f);
        ambient.heavyRain = MenuParts.Clip("Heavy Rain", 60f);

        money = Make.Add<Money>("Money");

        // A day started on its own (not from the menus) gets an empty loadout box.
        if (WeaponBox.WeaponBoxe == null)
        {
            Make.Add<WeaponBox>("WeaponBox", null, "WeaponBox");
        }

        Screen();
    }

    /// <summary>
    /// UpgradesManager, GameManager with the day and wave tables, EnemyDiffIncresier and
    /// EnemyData, the star manager and the plant keepers.
    /// </summary>
    static void Managers()
    {
        upgrades = Make.Add<UpgradesManager>("UpgradesManager");

        GameObject managerObject = Make.Obj("GameManager", null, "GameManager");
        MainLevelManager table = managerObject.AddComponent<MainLevelManager>();
        table.days = new List<MainLevelManager.Information>();
        foreach (string row in Days)
        {
            table.days.Add(Day(row));
        }
        table.waves = new List<Wave>();
        foreach (string row in Waves)
        {
            table.waves.Add(WaveOf(row));
        }
        gameManager = managerObject.AddComponent<GameManager>();
        gameManager.money = money;

        // EnemyDiffIncresier first: its Awake raises the inspector values EnemyData's Awake copies.
        GameObject enemyDataObject = Make.Obj("EnemyData");
        EnemyDiffIncresier difficulty = enemyDataObject.AddComponent<EnemyDiffIncresier>();
        EnemyData data = enemyDataObject.AddComponent<EnemyData>();
        difficulty.enemyData = data;
        difficulty.gameManager = gameManager;
        data.GruntHealth = 100f;
        data.GruntDamageToPlayer = 10f;
        data.GruntDamageToFence = 20f;
        data.GruntDamageToPlant = 25f;
        data.GruntTeeth = 2;
        data.GruntSickPercent = 5;
        data.ExploderHealth = 25f;
        data.ExploderDamageToPlayer = 30f;
        data.ExploderDamageToFence = 50f;
        data.ExploderGasDamage = 4f;
        data.ExploderTeeth = 1;
        data.ExploderSickPercent = 5;
        data.TankHealth = 250f;
        data.TankDamageToPlayer = 25f;
        data.TankDamageToFence = 40f;
        data.TankDamageToPlant = 50f;
        data.TankTeeth = 5;
        data.TankSickPercent = 5;

        stars = Make.Add<InGameStarManager>("StarManager", null, "StarManager");
        stars.mainLevelManager = table;
        stars.gameManager = gameManager;
        gameManager.inGameStarManager = stars;

        Make.Add<PlantTransforms>("PlantTransforms", null, "CountingThings");
        plantManager = Make.Add<PlantManager>("PlantManager", null, "PlantManager");
        calculatePlants = Make.Add<CalculatePlants>("CalculatePlants");
        calculatePlants.inGameStarManager = stars;
        stars.calculatePlants = calculatePlants;
    }

    static MainLevelManager.Information Day(string row)
    {
        string[] word = row.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
        MainLevelManager.Information day = new MainLevelManager.Information();
        day.day = int.Parse(word[0]);
        day.Sunny = word[1] == "S";
        day.Rainy = word[1] == "R";
        day.Rain = word[1] == "H";
        day.Carrots = word[2].Contains("C");
        day.Pumpkins = word[2].Contains("P");
        day.Cabbages = word[2].Contains("B");
        day.Watermelons = word[2].Contains("W");
        day.Corns = word[2].Contains("K");
        day.Survive = word[3] == "1";
        day.SavePlants = int.Parse(word[4]);
        day.TakeNoDamage = word[5] == "1";
        day.OnlyMelee = word[6] == "1";
        day.OnlyGuns = word[7] == "1";
        day.Revive = word[8] == "1";
        day.KillWithFists = int.Parse(word[9]);
        day.AvoidPoisonousGas = word[10] == "1";
        return day;
    }

    static Wave WaveOf(string row)
    {
        string[] word = row.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
        Wave wave = new Wave();
        // GameManager matches waves by the day's position in the list, which is its number here.
        wave.dayThatThisWaveBelongs = int.Parse(word[0]);
        wave.timeInSecondsWhenToDeployWave = int.Parse(word[1]);
        wave.GruntsAmountWave = int.Parse(word[2]);
        wave.ExplodersAmountWave = int.Parse(word[3]);
        wave.TanksAmountWave = int.Parse(word[4]);
        string points = word[5];
        wave.PointA = points.Contains("A");
        wave.PointB = points.Contains("B");
        wave.PointC = points.Contains("C");
        wave.PointD = points.Contains("D");
        wave.PointE = points.Contains("E");
        wave.PointF = points.Contains("F");
        wave.PointG = points.Contains("G");
        wave.PointH = points.Contains("H");
        wave.PointI = points.Contains("I");
        wave.PointJ = points.Contains("J");
        wave.PointK = points.Contains("K");
        wave.PointL = points.Contains("L");
        return wave;
    }

    // ---- small makers shared by the parts ----

    static GameObject At(GameObject gameObject, float x, float y, float z)
    {
        gameObject.transform.localPosition = new Vector3(x, y, z);
        return gameObject;
    }

    /// <summary>
    /// A legacy animation clip of that length; events come as (time, method name) pairs.
    /// </summary>
    static AnimationClip Clip(string name, float length, bool loop, params object[] events)
    {
        AnimationClip clip = new AnimationClip();
        clip.name = name;
        clip.length = length;
        clip.wrapMode = loop ? WrapMode.Loop : WrapMode.Once;
        for (int i = 0; i + 1 < events.Length; i += 2)
        {
            AnimationEvent animationEvent = new AnimationEvent();
            animationEvent.time = (float)events[i];
            animationEvent.functionName = (string)events[i + 1];
            clip.events.Add(animationEvent);
        }
        return clip;
    }

    static Animation Animated(GameObject gameObject, params AnimationClip[] clips)
    {
        Animation animation = gameObject.AddComponent<Animation>();
        foreach (AnimationClip clip in clips)
        {
            animation.AddClip(clip, clip.name);
        }
        return animation;
    }

    static T Solid<T>(GameObject gameObject, bool trigger) where T : Collider
    {
        T collider = gameObject.AddComponent<T>();
        collider.isTrigger = trigger;
        return collider;
    }

    static BoxCollider Box(GameObject gameObject, Vector3 center, Vector3 size, bool trigger)
    {
        BoxCollider box = Solid<BoxCollider>(gameObject, trigger);
        box.center = center;
        box.size = size;
        return box;
    }

    static SphereCollider Sphere(GameObject gameObject, Vector3 center, float radius, bool trigger)
    {
        SphereCollider sphere = Solid<SphereCollider>(gameObject, trigger);
        sphere.center = center;
        sphere.radius = radius;
        return sphere;
    }
}
