using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// End of day plant check (tag PlantManager): eaten plants may grow back, and the living ones are
/// shown on the victory panel.
/// </summary>
public class PlantManager : MonoBehaviour
{
    [Header("- Victory Panel -")]
    public Text plantsLeftText;

    List<Plants> todaysPlants = new List<Plants>();
    PlantTransforms plantTransforms;

    void Awake()
    {
        plantTransforms = GameObject.FindWithTag("CountingThings").GetComponent<PlantTransforms>();
    }

    void Start()
    {
        // GameManager switches the day's crop groups on in its Awake, so by now every plant of
        // the day is active and findable.
        GameObject[] plants = GameObject.FindGameObjectsWithTag("ZombieEat");
        for (int i = 0; i < plants.Length; i++)
        {
            Plants plant = plants[i].GetComponent<Plants>();
            if (plant != null)
            {
                todaysPlants.Add(plant);
            }
        }
    }

    /// <summary>
    /// Run by GameManager before the victory panel shows. Each plant eaten this day grows back
    /// with plantGrowthPercent chance; 20 gives each one a 1 in 5 chance.
    /// </summary>
    public void EndCheck()
    {
        for (int i = 0; i < todaysPlants.Count; i++)
        {
            if (todaysPlants[i].eaten)
            {
                // Integer range 0 to 99, so a percent of 100 always grows back.
                if (Random.Range(0, 100) < UpgradesManager.plantGrowthPercent)
                {
                    todaysPlants[i].GrowBack();
                }
            }
        }

        plantsLeftText.text = plantTransforms.PlantTransformLists.Count.ToString();
    }
}
