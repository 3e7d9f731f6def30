using UnityEngine;
using Make = Build;

/// <summary>
/// The day's farm: the player starts at the middle facing the road (+z), where the spawn points
/// are; the crops grow behind, each group fenced on the road side. GameManager switches on the
/// day's crops, fences, indicator colliders and weather.
/// </summary>
public static partial class DayScene
{
    // Crop groups of three plants a metre apart, and where they grow.
    static readonly string[] Crops = { "Carrots", "Pumpkins", "Cabbages", "Watermelons", "Corns" };
    static readonly Vector3[] CropPlaces =
    {
        new Vector3(-1.5f, 0f, -7f), new Vector3(1.5f, 0f, -7f), new Vector3(-12f, 0f, -4f), new Vector3(12f, 0f, -4f), new Vector3(0f, 0f, -14f)
    };

    // Fences (carrots and pumpkins share one): where they stand and how wide they are.
    static readonly string[] Fences = { "CarrotsAndPumpkinsFence", "CabbagesFence", "WatermelonsFence", "CornsFence" };
    static readonly Vector3[] FencePlaces = { new Vector3(0f, 0f, -5f), new Vector3(-12f, 0f, -2f), new Vector3(12f, 0f, -2f), new Vector3(0f, 0f, -12f) };
    static readonly float[] FenceWidths = { 8f, 6f, 6f, 6f };

    // Spawn points A to L: a row across the road, 30 m out.
    const float SpawnDistance = 30f;

    static MySpawnTimer spawner;
    static GameObject[] cropGroups = new GameObject[5];
    static GameObject[] fences = new GameObject[4];
    static GameObject[] indicators = new GameObject[4];

    static void World()
    {
        for (int i = 0; i < Crops.Length; i++)
        {
            cropGroups[i] = CropGroup(Crops[i], CropPlaces[i]);
        }

        upgrades.fenceFixer = Make.Obj("FenceFixer", null, null, false);
        for (int i = 0; i < Fences.Length; i++)
        {
            fences[i] = Fence(Fences[i], FencePlaces[i], FenceWidths[i]);
        }

        gameManager.carrots = cropGroups[0];
        gameManager.pumpkins = cropGroups[1];
        gameManager.cabbage = cropGroups[2];
        gameManager.watermelons = cropGroups[3];
        gameManager.corns = cropGroups[4];
        gameManager.carrotsAndPumpkinsFence = fences[0];
        gameManager.cabbageFence = fences[1];
        gameManager.watermelonsFence = fences[2];
        gameManager.cornsFence = fences[3];
        // The indicator colliders get their UI arrows with the HUD.
        gameManager.carrotsAndPumpkinsIndicatorColl = indicators[0] = Make.Obj("CarrotsAndPumpkinsIndicator", null, null, false);
        gameManager.cabbageIndicatorColl = indicators[1] = Make.Obj("CabbagesIndicator", null, null, false);
        gameManager.watermelonsIndicatorColl = indicators[2] = Make.Obj("WatermelonsIndicator", null, null, false);
        gameManager.cornsIndicatorColl = indicators[3] = Make.Obj("CornsIndicator", null, null, false);
        for (int i = 0; i < indicators.Length; i++)
        {
            indicators[i].transform.position = FencePlaces[i];
        }

        // The evening tints the farm's materials.
        ShaderColorChange tint = Make.Add<ShaderColorChange>("FarmTint");
        tint.materials = new Material[] { new Material { name = "Farm" } };
        tint.eveningColor = new Color(1f, 0.7f, 0.5f);

        gameManager.sunny = Weather("Sunny", tint, null);
        gameManager.lightRain = Weather("LightRain", tint, "LightRainDrops");
        gameManager.heavyRain = Weather("HeavyRain", tint, "HeavyRainDrops");
        gameManager.ambiantSound = ambient;

        spawner = Make.Add<MySpawnTimer>("Spawner");
        spawner.spawnSpread = 0.5f;
        for (int i = 0; i < spawner.spawnPoints.Length; i++)
        {
            GameObject point = At(Make.Obj("Point " + (char)('A' + i), spawner.transform), -2.75f + 0.5f * i, 0f, SpawnDistance);
            point.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
            spawner.spawnPoints[i] = point.transform;
        }
        gameManager.mySpawnerTimer = spawner;
    }

    /// <summary>
    /// A crop group (off until its day): three plants, each a solid box the enemies bite.
    /// </summary>
    static GameObject CropGroup(string name, Vector3 place)
    {
        GameObject group = Make.Obj(name, null, null, false);
        group.transform.position = place;
        for (int i = 0; i < 3; i++)
        {
            GameObject plant = At(Make.Obj(name + (i + 1), group.transform, "ZombieEat"), i - 1f, 0f, 0f);
            Box(plant, new Vector3(0f, 0.4f, 0f), new Vector3(0.6f, 0.8f, 0.6f), false);
            plant.AddComponent<MeshRenderer>();
            plant.AddComponent<Plants>();
        }
        return group;
    }

    /// <summary>
    /// A fence (off until its day) on the Tvoros layer, with its hit animation.
    /// </summary>
    static GameObject Fence(string name, Vector3 place, float width)
    {
        GameObject fence = Make.Obj(name, null, "Tvoros", false);
        fence.layer = FenceLayer;
        fence.transform.position = place;
        Box(fence, new Vector3(0f, 1f, 0f), new Vector3(width, 2f, 0.4f), false);
        fence.AddComponent<MeshRenderer>();
        Tvoros tvoros = fence.AddComponent<Tvoros>();
        tvoros.hitAnimation = Animated(fence, Clip("Fence Hit", 0.3f, false));
        tvoros.upgradesManager = upgrades;
        return fence;
    }

    /// <summary>
    /// A weather object (off until its day) with the sun's four positions; the rain ones carry
    /// LightRainWeatherSystem and their rain, the sunny one SunnyWeatherSystem.
    /// </summary>
    static GameObject Weather(string name, ShaderColorChange tint, string rain)
    {
        GameObject weather = Make.Obj(name, null, null, false);
        Make.Obj("DaySunPosition", weather.transform).transform.rotation = Quaternion.Euler(50f, 30f, 0f);
        Make.Obj("EveningSunPosition", weather.transform).transform.rotation = Quaternion.Euler(10f, 80f, 0f);
        Make.Obj("NightSunPosition", weather.transform).transform.rotation = Quaternion.Euler(-10f, 100f, 0f);
        Make.Obj("MoonPosition", weather.transform).transform.rotation = Quaternion.Euler(40f, 200f, 0f);

        Color day = rain == null ? new Color(1f, 0.95f, 0.85f) : new Color(0.7f, 0.75f, 0.8f);
        Color evening = new Color(1f, 0.55f, 0.3f);
        Color night = new Color(0.15f, 0.15f, 0.35f);
        Color moon = new Color(0.55f, 0.65f, 1f);
        if (rain == null)
        {
            SunnyWeatherSystem sunny = weather.AddComponent<SunnyWeatherSystem>();
            sunny.fastTransistion = 2f;
            sunny.longTransistion = 10f;
            sunny.moonTransistion = 5f;
            sunny.dayColor = day;
            sunny.dayAmbiantColor = day * 0.5f;
            sunny.dayColorIntensity = 1f;
            sunny.dayShadowStrength = 0.8f;
            sunny.eveningColor = evening;
            sunny.eveningAmbiantColor = evening * 0.4f;
            sunny.eveningColorIntensity = 0.7f;
            sunny.eveningShadowStrength = 0.6f;
            sunny.nightColor = night;
            sunny.nightAmbiantColor = night * 0.5f;
            sunny.nightColorIntensity = 0.3f;
            sunny.nightShadowStrength = 0.3f;
            sunny.moonColor = moon;
            sunny.moonAmbiantColor = moon * 0.3f;
            sunny.moonColorIntensity = 0.5f;
            sunny.moonShadowStrength = 0.5f;
            sunny.shaderColorChange = tint;
        }
        else
        {
            LightRainWeatherSystem rainy = weather.AddComponent<LightRainWeatherSystem>();
            rainy.lightRain = Make.Obj(rain, weather.transform, null, false);
            rainy.lightRain.AddComponent<ParticleSystem>();
            rainy.fastTransistion = 2f;
            rainy.longTransistion = 10f;
            rainy.moonTransistion = 5f;
            rainy.dayColor = day;
            rainy.dayAmbiantColor = day * 0.4f;
            rainy.dayColorIntensity = 0.7f;
            rainy.dayShadowStrength = 0.3f;
            rainy.eveningColor = evening;
            rainy.eveningAmbiantColor = evening * 0.3f;
            rainy.eveningColorIntensity = 0.5f;
            rainy.eveningShadowStrength = 0.2f;
            rainy.nightColor = night;
            rainy.nightAmbiantColor = night * 0.4f;
            rainy.nightColorIntensity = 0.2f;
            rainy.nightShadowStrength = 0.1f;
            rainy.moonColor = moon;
            rainy.moonAmbiantColor = moon * 0.2f;
            rainy.moonColorIntensity = 0.3f;
            rainy.moonShadowStrength = 0.2f;
            rainy.shaderColorChange = tint;
        }
        return weather;
    }
}
