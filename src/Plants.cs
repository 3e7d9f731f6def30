using UnityEngine;

/// <summary>
/// One crop (tag ZombieEat). Enemies and the player's melee eat into its health; at 0 the plant
/// is gone for the day, unless PlantManager grows it back at the end.
/// </summary>
public class Plants : MonoBehaviour
{
    [Header("- Health -")]
    public float health;
    public bool eaten;

    PlantTransforms plantTransforms;
    GameManager gameManager;

    void Awake()
    {
        plantTransforms = GameObject.FindWithTag("CountingThings").GetComponent<PlantTransforms>();
        gameManager = GameObject.FindWithTag("GameManager").GetComponent<GameManager>();
    }

    void OnEnable()
    {
        // A plant counts as living, and can be targeted, from the moment its crop group is
        // switched on for the day.
        if (!plantTransforms.PlantTransformLists.Contains(transform))
        {
            plantTransforms.PlantTransformLists.Add(transform);
        }
    }

    void Start()
    {
        // Read here, after every Awake, so the Resistance upgrade has set the static.
        health = UpgradesManager.plantHealth;
    }

    /// <summary>
    /// Bites from grunts and tanks (DamageSphere, EnemyPlantHarm).
    /// </summary>
    public void TakeDamagePlants(float damage)
    {
        Damage(damage);
    }

    /// <summary>
    /// Hits from the player's own melee weapons (MeleeDamage with HarmPlant).
    /// </summary>
    public void TakeDamagePlantsW(float damage)
    {
        Damage(damage);
    }

    void Damage(float damage)
    {
        if (eaten)
        {
            return;
        }

        health -= damage;

        if (health <= 0)
        {
            eaten = true;
            gameObject.SetActive(false);
            plantTransforms.PlantTransformLists.Remove(transform);
            // Losing the last plant ends the day.
            gameManager.CheckPlants();
        }
    }

    /// <summary>
    /// Brings an eaten plant back at full health (PlantManager's end-of-day growth).
    /// </summary>
    public void GrowBack()
    {
        eaten = false;
        health = UpgradesManager.plantHealth;
        gameObject.SetActive(true);
    }
}
