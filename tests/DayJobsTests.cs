using System.IO;
using RootMotion.FinalIK;
using Thinksquirrel.Utilities;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The day's jobs (shared/JOBS.md 10 to 18 and 20), each played from the start, then the rules
/// they rest on where a fault would hide.
/// </summary>
public class DayJobsTests : HostFixture
{
    /// <summary>
    /// Starts day n (the save GameManager reads); a loadout comes as the menus leave it, in the
    /// WeaponBox that scene 0 keeps.
    /// </summary>
    void StartDay(int day, params int[] loadout)
    {
        SaveLoadManager.SaveInt(day, "LevelToLoad");
        if (loadout.Length > 0)
        {
            Play("load 0");
            for (int i = 0; i < loadout.Length; i++)
            {
                Build.Set(WeaponBox.WeaponBoxe, "Slot" + (i + 1), loadout[i]);
            }
        }
        Play("load 3");
    }

    static T Any<T>(string name) where T : Component
    {
        return Host.FindAny(name).GetComponent<T>();
    }

    static bool Active(string name)
    {
        return Host.FindAny(name).activeInHierarchy;
    }

    static GameObject[] Enemies()
    {
        return GameObject.FindGameObjectsWithTag("Enemy");
    }

    static PlayerHealth Player()
    {
        return Find<PlayerHealth>("Player");
    }

    /// <summary>
    /// Before the day's first frame, puts the slotted weapon in hand in place of the fists, as a
    /// scene that starts with it in slot 0.
    /// </summary>
    static void InHandFromTheStart(string weapon)
    {
        Host.FindAny("Fists").SetActive(false);
        Any<ManoWeaponScript>(weapon).Slot = 0;
    }

    [Fact]
    public void Job10_StartADay_TheSavedDaySetsWeatherCropsWavesTasksEnemiesUpgradesAndSettings()
    {
        SaveLoadManager.SaveInt(2, "HealthUpgrade");
        SaveLoadManager.SaveInt(1, "GraphicsSettings");
        SaveLoadManager.SaveBool(false, "ShadowsSettings");
        SaveLoadManager.SaveBool(true, "FPSSettings");
        SaveLoadManager.SaveFloat(0.5f, "AudioVolume");
        SaveLoadManager.SaveBool(false, "AudioSettingsAudioOn");
        StartDay(2);

        string shown = Play("show DayName", "active PauseMenu true", "show PauseDay", "show PauseTask1", "show PauseTask2", "show PauseTask3");
        Assert.Equal("DayName (active): DAY 2\nPauseDay (active): DAY 2\nPauseTask1 (active): Survive\n" +
            "PauseTask2 (active): Take No Damage\nPauseTask3 (active): \n", shown);
        Assert.True(Active("LightRain") && Active("LightRainDrops"));
        Assert.False(Active("Sunny") || Active("HeavyRain"));
        Assert.True(Active("Carrots") && Active("Pumpkins") && Active("CarrotsAndPumpkinsFence"));
        Assert.False(Active("Cabbages") || Active("Watermelons") || Active("Corns") || Active("CabbagesFence"));
        Assert.Equal("Light Rain", Any<AudioSource>("AmbientSound").clip.name);

        GameManager manager = Find<GameManager>("GameManager");
        Assert.Equal(2, Find<MySpawnTimer>("Spawner").ThisDayWaves.Count);
        Assert.Equal(4, manager.totalEnemies);
        Assert.Equal(102f, EnemyData.gruntHealth);
        Assert.Equal(252f, EnemyData.tankHealth);
        Assert.Equal(6f, EnemyData.exploderGasDamage);
        Assert.Equal(135f, Player().currentHealth);

        Assert.Equal(0, QualitySettings.GetQualityLevel());
        Assert.False(Find<LowSettingChange>("Scripts").Shells);
        Assert.Equal(LightShadows.None, Find<Light>("Sun").shadows);
        Assert.True(Active("FPS"));
        Assert.True(AudioListener.pause);
        Assert.Equal(0.5f, AudioListener.volume);
    }

    [Fact]
    public void Job11_WavesAndEnemies_WavesComeOnTimeGruntsEatThroughTheFenceExploderBlowsUpEveningComes()
    {
        StartDay(3);
        Play("wait 1.9");
        Assert.Empty(Enemies());
        Play("wait 0.2");
        GameObject[] firstWave = Enemies();
        Assert.Equal(2, firstWave.Length);
        foreach (GameObject enemy in firstWave)
        {
            // Point F, give or take the spawner's spread.
            Assert.InRange(enemy.transform.position.x, -0.8f, 0.3f);
            Assert.InRange(enemy.transform.position.z, 29.4f, 30.6f);
        }
        GameObject grunt = System.Array.Find(firstWave, e => e.GetComponent<GruntAI>() != null);
        GameObject exploder = System.Array.Find(firstWave, e => e.GetComponent<ExploderAI>() != null);

        Play("wait 4");
        Assert.Equal(4, Enemies().Length);
        // The day's 10 seconds are up: the evening comes to the heavy rain's light.
        Play("wait 4.1");
        Assert.Equal("DayTimer (active): 0\n", Play("show DayTimer"));
        Assert.True(Find<Light>("Sun").intensity < Find<LightRainWeatherSystem>("HeavyRain").dayColorIntensity);
        Play("wait 4");
        // The exploder ran at the player and blew up.
        Assert.False(exploder.activeSelf);
        Assert.InRange(Player().currentHealth, 1f, 99f);

        // The grunt walks on to the watermelons, stops at their fence and hits it until it falls.
        Tvoros fence = Any<Tvoros>("WatermelonsFence");
        Play("wait 5");
        Assert.True(grunt.GetComponent<UnityEngine.AI.NavMeshAgent>().isStopped);
        Assert.InRange(grunt.transform.position.z, -1.8f, 0.3f);
        Assert.True(fence.health < 100f);
        Play("wait 5");
        Assert.True(fence.fallen);
        Assert.False(Active("WatermelonsFence"));
        Play("wait 5");
        Assert.False(Active("Watermelons1") && Active("Watermelons2") && Active("Watermelons3"));

        // A crop indicator switched off leaves its arrow alone.
        Play("active CornsFenceArrow true", "active CornsIndicator false", "wait 4.1");
        Assert.True(Active("CornsFenceArrow"));
    }

    [Fact]
    public void Job12_Fight_SlottedWeaponsShootReloadFollowTheirGripAndKill()
    {
        // The rocket launcher is bought in the weapon select and slotted after the pistol.
        SaveLoadManager.SaveInt(1000, "Teeths");
        SaveLoadManager.SaveInt(1, "LevelToLoad");
        Play("load 0", "load 1", "tap MENIUWEAPON WeaponAppear 19", "press BuyButton", "press BuyYes", "press Slot2");
        int rocketDamage = Find<MasterInWeapons>("MasterInWeapons").Damage;
        Play("press Next", "load 3", "wait 2");
        WeaponMainScript hands = Find<WeaponMainScript>("Weapons");
        GameManager manager = Find<GameManager>("GameManager");
        IKEffector left = Find<FullBodyBipedIK>("Player").solver.leftHandEffector;
        Assert.Equal("Fists", hands.currentWeaponInHands.weaponName);
        Assert.Equal(Any<Transform>("fistsLeft").position, left.position);

        // The fists, in hand from the start, beat a grunt to death (the exploder blows itself up).
        Play("wait 13", "key LeftShift down");
        for (int i = 0; i < 80 && manager.killedEnemies < 2; i++)
        {
            Play("wait 0.1");
        }
        Assert.Equal(2, manager.killedEnemies);
        Assert.Equal("Fists", hands.currentWeaponInHands.weaponName);

        // The pistol's bullets fly, count down and kill the grunt beside the player.
        Play("key LeftShift up", "key LeftAlt down", "key LeftAlt up");
        Assert.Equal("Pistol", hands.currentWeaponInHands.weaponName);
        Assert.Equal("WeaponAmmo (active): 10 / 3", Play("show WeaponAmmo").Trim());
        Assert.Equal(Any<Transform>("XL9mmLeft").position, left.position);
        Play("key LeftShift down", "wait 0.3");
        Assert.Equal("WeaponAmmo (active): 8 / 3", Play("show WeaponAmmo").Trim());
        Play("key LeftShift up");
        Assert.Equal(3, manager.killedEnemies);

        // The rocket launcher, once the last grunt stands at the player: its rocket does the
        // weapon select's damage (x5) and kills, the blast shakes the camera, a magazine reloads it.
        Play("wait 5", "key LeftAlt down", "key LeftAlt up");
        Assert.Equal("BigDaddy", hands.currentWeaponInHands.weaponName);
        Assert.Equal(Any<Transform>("BigDaddyLeft").position, left.position);
        EnemyHealthMana grunt = Enemies()[0].GetComponent<EnemyHealthMana>();
        float health = grunt.health;
        CameraShake shake = Find<CameraShake>("MainCamera");
        int shakes = shake.shakeCount;
        Play("key LeftShift down", "wait 0.5", "key LeftShift up");
        Assert.Equal("WeaponAmmo (active): 0 / 3", Play("show WeaponAmmo").Trim());
        Assert.Equal(health - rocketDamage * 5, grunt.health);
        Assert.True(shake.shakeCount > shakes);
        Assert.Equal(4, manager.killedEnemies);
        Play("wait 2");
        Assert.Equal("WeaponAmmo (active): 1 / 2", Play("show WeaponAmmo").Trim());

        // A gun in hand from the start shows its level's rounds before its first shot.
        Restart();
        StartDay(1, 1);
        InHandFromTheStart("Pistol");
        Play("wait 1");
        Assert.Equal("WeaponAmmo (active): 10 / 3", Play("show WeaponAmmo").Trim());
    }

    // A roll that drops ammo, a health pack and a shield among day 1's enemies.
    const int Seed = 5;

    [Fact]
    public void Job13_DropsAndPickUps_TeethCountAmmoRefillsHealthHealsAShieldBlocks()
    {
        // The drop upgrades at their top, with the one-timers for double ammo and the magnet.
        SaveLoadManager.SaveInt(5, "Ammo DropUpgrade");
        SaveLoadManager.SaveInt(5, "Health PackUpgrade");
        SaveLoadManager.SaveInt(5, "ShieldUpgrade");
        SaveLoadManager.SaveBool(true, "doubleAmmoOneTimer");
        SaveLoadManager.SaveBool(true, "magnetOneTimer");
        UnityEngine.Random.InitState(Seed);
        StartDay(1, 1);
        Play("wait 1", "key LeftAlt down", "key LeftAlt up", "wait 14", "key LeftShift down");

        PlayerHealth player = Player();
        ManoWeaponScript pistol = Find<WeaponMainScript>("Weapons").Slot1;
        bool refilled = false, healed = false, shielded = false;
        for (int i = 0; i < 300; i++)
        {
            int magazines = pistol.MagCount;
            float health = player.currentHealth;
            Play("wait 0.05");
            refilled |= pistol.MagCount == magazines + 1 && Active("AmmoText") && Any<Text>("AmmoText").text == "Pistol";
            healed |= player.currentHealth > health;
            shielded |= Active("Shield");
        }
        Assert.True(Find<PickUpManager>("UI").totalTeethPerLevel > 0);
        Assert.True(refilled);
        Assert.True(healed);
        Assert.True(shielded);
    }

    [Fact]
    public void Job14_WinADay_StarsVictoryNextDayMoneyDoubledKillsAndBulletsSaved()
    {
        StartDay(1, 1);
        Play("wait 1", "key LeftAlt down", "key LeftAlt up", "wait 14", "key LeftShift down", "wait 15", "key LeftShift up");

        Assert.Equal("Victory (active)\nStar1 (active)\nStar2 (active)\nStar3 (inactive)\nPlantsLeft (active): 6\n",
            Play("show Victory", "show Star1", "show Star2", "show Star3", "show PlantsLeft"));
        Assert.Equal(2, SaveLoadManager.LoadInt("LevelToLoad"));
        Assert.Equal(2, SaveLoadManager.LoadInt("1DayStars"));
        // The teeth collected by the victory are banked; the doubler banks the day's again.
        int banked = Find<Money>("Money").Teeths - 100;
        int kills = Find<GameManager>("GameManager").killedEnemies;
        int shots = Build.Get<int>(Find<InGameStarManager>("StarManager"), "bulletsShot");
        Assert.True(banked > 0);
        Assert.True(kills >= 3);
        Play("press DoubleMoney");
        int teeth = 100 + banked + Find<PickUpManager>("UI").totalTeethPerLevel;
        Assert.Equal(teeth, Find<Money>("Money").Teeths);
        Assert.False(Active("DoubleMoney"));

        Restart();
        Assert.Equal(teeth, SaveLoadManager.LoadInt("Teeths"));
        Assert.Equal(kills, SaveLoadManager.LoadInt("TotalKills"));
        Assert.Equal(shots, SaveLoadManager.LoadInt("TotalBullets"));
        Play("load 3");
        Assert.Equal("DayName (active): DAY 2\n", Play("show DayName"));

        // Day 4's tasks fill the three places, each its own.
        SaveLoadManager.SaveInt(4, "LevelToLoad");
        Play("load 3", "press PauseButton");
        Assert.Equal("PauseTask1 (active): Survive\nPauseTask2 (active): Kill 1 With Fists\nPauseTask3 (active): Avoid Poisonous Gas\n",
            Play("show PauseTask1", "show PauseTask2", "show PauseTask3"));
    }

    /// <summary>
    /// Lets time pass until the player is dead (at most a minute).
    /// </summary>
    void WaitForDeath()
    {
        for (int i = 0; i < 120 && !PlayerHealth.isDead; i++)
        {
            Play("wait 0.5");
        }
        Assert.True(PlayerHealth.isDead);
    }

    [Fact]
    public void Job15_LoseRevive_DeathOffersRevivalWithAShieldDecliningEndsTheDaySaved()
    {
        StartDay(1);
        WaitForDeath();
        Assert.False(Active("Weapons") || Active("Joysticks"));
        Play("wait 1.1");
        Assert.True(Active("Revival"));

        Play("press ReviveYes");
        Assert.False(Active("Revival"));
        Assert.Equal(50f, Player().currentHealth);
        Assert.True(Active("Shield"));
        Play("tap Player TakeDamage 20");
        Assert.Equal(50f, Player().currentHealth);
        Play("wait 3");
        Assert.True(Active("Weapons") && Active("Joysticks"));

        WaitForDeath();
        Play("wait 1.1", "press ReviveNo");
        Assert.True(Active("GameOver"));
        Assert.False(Active("Victory"));

        Restart();
        Assert.Equal(2, SaveLoadManager.LoadInt("TotalDeaths"));
        Assert.Equal(1, SaveLoadManager.LoadInt("TotalRevivals"));
        Assert.Equal(1, SaveLoadManager.LoadInt("LevelToLoad"));
    }

    [Fact]
    public void Job16_DayTasks_EachBrokenTaskIsGreyedWithItsBannerAndThreeEndTheDay()
    {
        StartDay(3, 1, 26);
        PauseMenuTasks pause = Any<PauseMenuTasks>("PauseMenu");
        Play("wait 1", "key LeftAlt down", "key LeftAlt up", "key LeftShift down", "key LeftShift up");
        Assert.Equal("FailedTask (active): Only Melee Failed\n", Play("show FailedTask"));
        Assert.Equal(pause.color, Any<Text>("PauseTask2").color);
        Assert.False(Active("PauseTask2Star") || Active("PauseTask2Check"));
        Assert.Equal(Color.white, Any<Text>("PauseTask1").color);

        Play("key LeftAlt down", "key LeftAlt up", "wait 1", "key LeftShift down", "wait 0.1", "key LeftShift up");
        Assert.Equal("FailedTask (active): Only Guns Failed\n", Play("show FailedTask"));
        Assert.Equal(pause.color, Any<Text>("PauseTask3").color);
        Assert.False(Active("GameOver"));

        // The exploder reaches the player: the third task breaks, and the day ends 3 s later.
        for (int i = 0; i < 60 && Player().currentHealth == 100f; i++)
        {
            Play("wait 0.5");
        }
        Assert.Equal("FailedTask (active): Take No Damage Failed\n", Play("show FailedTask"));
        Assert.Equal(pause.color, Any<Text>("PauseTask1").color);
        Play("wait 2.5");
        Assert.False(Active("GameOver"));
        Play("wait 0.6");
        Assert.True(Active("GameOver"));
    }

    [Fact]
    public void Job17_WeatherAndNight_TheLightGoesToEveningNightAndMoonAndTheMusicFollows()
    {
        StartDay(1);
        Light sun = Find<Light>("Sun");
        SunnyWeatherSystem sunny = Find<SunnyWeatherSystem>("Sunny");
        AudioSource music = Find<AudioSource>("AmbientSound");
        Assert.Equal(sunny.dayColor, sun.color);
        Assert.Equal("Sunny Day", music.clip.name);

        Play("wait 10.3");
        Assert.Equal("Transition", music.clip.name);
        Play("wait 2");
        Assert.Equal("Sunny Night", music.clip.name);

        // The light passes the evening's and the night's values, then turns to the moon's.
        bool evening = false, night = false;
        for (int i = 0; i < 400; i++)
        {
            Play("wait 0.1");
            evening |= Mathf.Abs(sun.intensity - sunny.eveningColorIntensity) < 0.01f && Mathf.Abs(sun.shadowStrength - sunny.eveningShadowStrength) < 0.01f;
            night |= evening && Mathf.Abs(sun.intensity - sunny.nightColorIntensity) < 0.01f;
        }
        Assert.True(evening && night);
        Assert.Equal(Any<Transform>("MoonPosition").rotation, sun.transform.rotation);
        Assert.Equal(sunny.moonColorIntensity, sun.intensity, 0.02f);
        Assert.Equal(sunny.moonShadowStrength, sun.shadowStrength, 0.02f);

        // A rainy day goes from its own day light to its night, under the rain's sound.
        Restart();
        StartDay(2);
        LightRainWeatherSystem rain = Find<LightRainWeatherSystem>("LightRain");
        Assert.Equal(rain.dayColorIntensity, Find<Light>("Sun").intensity);
        Play("wait 40");
        Assert.Equal(rain.nightColorIntensity, Find<Light>("Sun").intensity, 0.02f);
        Assert.Equal("Light Rain", Find<AudioSource>("AmbientSound").clip.name);
    }

    [Fact]
    public void Job18_Tutorial_TheControlsComeStepByStepWavesComeAndWinningSavesTutorialDone()
    {
        StartDay(0);
        Assert.Equal("DAY 0", Any<Text>("DayName").text);
        Assert.True(Active("Backstory"));
        Assert.False(Active("Joysticks") || Active("JumpButton") || Active("ShootButton") || Active("PauseButton") || Active("WeaponChangeButton") || Active("DayTimer"));

        Play("tap Tutorial Backstory", "wait 1");
        Assert.False(Active("Backstory"));
        Assert.True(Active("BottleText") && Active("TutorialImg"));
        Play("tap Tutorial EnableJoySticks");
        Assert.True(Active("Joysticks") && Active("JoystickHint"));
        Play("tap Tutorial DisableJoyStickTImg", "wait 0.6");
        Assert.True(Active("UIPointer"));

        // The evening hint, dismissed early, takes neither the jump button nor the evening with it.
        Play("tap Tutorial DisableUIPointer", "tap Tutorial TurnOffEveningTutImg");
        Assert.True(Active("ShootButton") && Active("EveningFade"));
        Assert.False(Active("EveningFadeHint"));
        Play("wait 3.5");
        Assert.True(Active("JumpButton") && Active("JumpHint"));

        // The fists (the only weapon) are swung while the grunts come.
        Play("tap Tutorial DisableJumpButtonTImg", "key LeftShift down");
        Assert.False(Active("PauseButton"));
        Play("wait 25");
        Assert.True(Active("PauseButton") && Active("WeaponChangeButton") && Active("WeaponChangeHint"));
        Assert.True(Active("Victory"));

        Restart();
        Assert.True(SaveLoadManager.LoadBool("TutorialDone"));
        Assert.Equal(1, SaveLoadManager.LoadInt("LevelToLoad"));
    }

    [Fact]
    public void Job20_ScreenshotPath_TheUtilityWritesTheScreenshotItsPathNames()
    {
        StartDay(1);
        Play("wait 0.1");

        string path = VoxelBusters.NativePlugins.Demo.Utility.GetScreenshotPath();
        Assert.Equal(Path.Combine(saveFolder, "Screenshot.png"), path);
        Assert.True(File.Exists(path));
    }

    [Fact]
    public void BombsAndExplodersHurtLessFartherAway()
    {
        SaveLoadManager.SaveInt(5, "Tough GuyUpgrade");
        StartDay(0, 20);
        Play("tap Tutorial Backstory", "key LeftAlt down", "key LeftAlt up", "wait 16", "key LeftShift down", "key LeftShift up");
        GameObject bomb = System.Array.Find(Any<Transform>("BombPool").GetComponentsInChildren<ExplosionMano>(), b => b.gameObject.activeSelf).gameObject;
        GameObject[] enemies = Enemies();
        float[] health = new float[enemies.Length];
        float playerHealth = 0f;
        int shakes = Find<CameraShake>("MainCamera").shakeCount;
        while (bomb.activeSelf)
        {
            for (int i = 0; i < enemies.Length; i++)
            {
                health[i] = enemies[i].GetComponent<EnemyHealthMana>().health;
            }
            playerHealth = Player().currentHealth;
            Play("wait 0.02");
        }
        // 250 at the bomb, nothing at its 4 m radius; the player (the Tough Guy's 0.7) gets
        // 250 x (1 - d/10) / 2.5 within 5 m.
        for (int i = 0; i < enemies.Length; i++)
        {
            float distance = Vector3.Distance(bomb.transform.position, enemies[i].transform.position);
            float expected = 250f * (1f - Mathf.Clamp01(distance / 4f));
            Assert.Equal(expected, health[i] - enemies[i].GetComponent<EnemyHealthMana>().health, 0.01f);
        }
        Assert.Contains(enemies, e => e.GetComponent<EnemyHealthMana>().dead);
        float fromPlayer = Vector3.Distance(bomb.transform.position, Player().transform.position);
        Assert.Equal(250f * (1f - fromPlayer / 10f) / 2.5f * 0.7f, playerHealth - Player().currentHealth, 0.01f);
        Assert.Equal(shakes + 1, Find<CameraShake>("MainCamera").shakeCount);

        // An exploder that runs into the player: 30.3 x (1 - d/10) / 2.5 within 5 m, then gas.
        Restart();
        StartDay(3);
        ExploderAI exploder = null;
        while (exploder == null || !exploder.dead)
        {
            Play("wait 0.1");
            exploder = System.Array.Find(Enemies(), e => e.GetComponent<ExploderAI>() != null)?.GetComponent<ExploderAI>();
        }
        while (exploder.gameObject.activeSelf)
        {
            playerHealth = Player().currentHealth;
            Play("wait 0.02");
        }
        float d = Vector3.Distance(exploder.transform.position, Player().transform.position);
        Assert.Equal(30.3f * (1f - d / 10f) / 2.5f * 0.7f, playerHealth - Player().currentHealth, 0.01f);
        playerHealth = Player().currentHealth;
        Play("wait 1");
        Assert.Equal(playerHealth - 7f, Player().currentHealth);
        // The gas blast is switched off once its particles are gone.
        GameObject gasBlast = Host.FindAny("GasBlast(Clone)");
        Assert.True(gasBlast.activeSelf);
        Play("wait 5");
        Assert.False(gasBlast.activeSelf);
    }

    [Fact]
    public void StarsCountTheTasksMetAndABrokenTaskFailsOnce()
    {
        StartDay(2, 5);
        Play("wait 1", "key LeftAlt down", "key LeftAlt up", "wait 14", "key LeftShift down");
        for (int i = 0; i < 100 && Player().currentHealth == 100f; i++)
        {
            Play("wait 0.1");
        }
        Assert.Equal("FailedTask (active): Take No Damage Failed\n", Play("show FailedTask"));
        float health = Player().currentHealth;
        Play("active FailedTask false");
        for (int i = 0; i < 100 && Player().currentHealth == health; i++)
        {
            Play("wait 0.1");
        }
        Assert.True(Player().currentHealth < health);
        Assert.False(Active("FailedTask"));

        for (int i = 0; i < 60 && !Active("Victory"); i++)
        {
            Play("wait 0.5");
        }
        Assert.True(Active("Victory") && Active("Star1"));
        Assert.False(Active("Star2"));
        Assert.Equal(1, SaveLoadManager.LoadInt("2DayStars"));
    }

    [Fact]
    public void PoolsGrowOrGiveNullAndTheWaveClockRuns()
    {
        StartDay(4);
        EnemyPool pool = Find<EnemyPool>("EnemyPool");
        Slider clock = Any<Slider>("WaveTimer");
        Assert.Equal(10f, clock.maxValue);
        Play("wait 5");
        Assert.Equal(5f, clock.value, 0.05f);
        Assert.Equal(5, Enemies().Length);
        Play("wait 3.1");
        // Eight grunts out of a pool of six: it grew.
        Assert.Equal(8, pool.GetComponentsInChildren<GruntAI>().Length);
        Assert.Equal(10, Enemies().Length);

        Restart();
        StartDay(4);
        Find<EnemyPool>("EnemyPool").willGrow = false;
        Play("wait 8.1");
        Assert.Equal(6, System.Array.FindAll(Enemies(), e => e.GetComponent<GruntAI>() != null).Length);
        Assert.Null(Find<EnemyPool>("EnemyPool").GetPooledGrunt());

        // Teeth always come (the pool grows); health packs run out.
        PickUpManager pickUps = Find<PickUpManager>("UI");
        for (int i = 0; i < 3; i++)
        {
            pickUps.GetTeethParticles().gameObject.SetActive(true);
        }
        pickUps.GetHealthParticle().gameObject.SetActive(true);
        pickUps.GetHealthParticle().gameObject.SetActive(true);
        Assert.NotNull(pickUps.GetTeethParticles());
        Assert.Null(pickUps.GetHealthParticle());
    }

    [Fact]
    public void HealthPacksHealAShareCappedAtTheMostAndTheShieldBlocksUntilItWearsOff()
    {
        SaveLoadManager.SaveInt(1, "HealthUpgrade");
        SaveLoadManager.SaveInt(3, "Health PackUpgrade");
        SaveLoadManager.SaveInt(1, "ShieldUpgrade");
        StartDay(1);
        PlayerHealth player = Player();
        Assert.Equal(110f, player.currentHealth);

        // The shield (6 s at level 1) blocks every kind of damage, and the no-damage task with it.
        Play("tap UI ReceiveShield", "tap Player TakeDamage 30", "tap Player TakeExplosionDamage 30", "tap Player TakeGasDamage 30");
        Assert.Equal(110f, player.currentHealth);
        Assert.True(Active("Shield"));
        Assert.False(Find<InGameStarManager>("StarManager").tookDamage);
        Play("wait 6", "tap Player TakeDamage 60");
        Assert.Equal(50f, player.currentHealth);
        Play("wait 1");
        Assert.False(Active("Shield"));

        // A pack heals 25% of the 110 most: 27.5, but never past 110.
        Play("tap UI ReceiveHealthPack");
        Assert.Equal(77.5f, player.currentHealth);
        Play("tap UI ReceiveHealthPack");
        Assert.Equal(105f, player.currentHealth);
        Play("tap UI ReceiveHealthPack");
        Assert.Equal(110f, player.currentHealth);
    }

    [Fact]
    public void FistsChainsawAndMeleeHitWhatIsInReach()
    {
        StartDay(0, 48, 26);
        Play("tap Tutorial Backstory", "wait 17");
        Assert.Equal("Fists", Find<WeaponMainScript>("Weapons").currentWeaponInHands.weaponName);
        Swing(20f);
        Play("key LeftAlt down", "key LeftAlt up", "wait 1");
        Swing(40f);
        Play("key LeftAlt down", "key LeftAlt up", "wait 1");
        Swing(60f);

        // A melee weapon in hand from the start hands its level's damage to its blade.
        Restart();
        StartDay(0, 26);
        InHandFromTheStart("Bat");
        Play("wait 1");
        Assert.Equal(60f, Any<MeleeDamage>("BatBlade").Damage);
    }

    /// <summary>
    /// One swing of the weapon in hand: some enemy in reach takes its damage, each once per hit
    /// (a pair of fists may land both).
    /// </summary>
    void Swing(float damage)
    {
        GameObject[] enemies = Enemies();
        float[] health = System.Array.ConvertAll(enemies, e => e.GetComponent<EnemyHealthMana>().health);
        Play("key LeftShift down", "wait 0.1", "key LeftShift up", "wait 0.6");
        float dealt = 0f;
        for (int i = 0; i < enemies.Length; i++)
        {
            float hits = (health[i] - enemies[i].GetComponent<EnemyHealthMana>().health) / damage;
            Assert.Equal(Mathf.Round(hits), hits, 0.001f);
            dealt += hits;
        }
        Assert.True(dealt >= 1f);
    }

    [Fact]
    public void LosingEveryPlantEndsTheDay()
    {
        StartDay(1);
        // The player runs off; the grunts go for the crops, break the fence and eat them all.
        Play("axis Horizontal 1", "wait 3", "axis Horizontal 0");
        for (int i = 0; i < 120 && !Active("GameOver"); i++)
        {
            Play("wait 0.5");
        }
        Assert.True(Active("GameOver"));
        Assert.Empty(Find<PlantTransforms>("PlantTransforms").PlantTransformLists);
        Assert.True(Any<Tvoros>("CarrotsAndPumpkinsFence").fallen);
        Assert.False(Active("Victory"));
    }
}
