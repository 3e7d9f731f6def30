using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// From the evening on, counts the living plants every interval, shows the count and reports it
/// to the save-plants task.
/// </summary>
public class CalculatePlants : MonoBehaviour
{
    public int count;

    [Header("- Counting -")]
    public float interval = 1f;
    public Text plantsCountText;
    public InGameStarManager inGameStarManager;

    PlantTransforms plantTransforms;

    void Awake()
    {
        plantTransforms = GameObject.FindWithTag("CountingThings").GetComponent<PlantTransforms>();
    }

    /// <summary>
    /// Called in the evening (Timer, or the tutorial). The first count is taken at once; a
    /// second call restarts the counting rather than adding another.
    /// </summary>
    public void CalculatePlantsOn()
    {
        CancelInvoke("Calculate");
        InvokeRepeating("Calculate", 0f, interval);
    }

    void Calculate()
    {
        count = plantTransforms.PlantTransformLists.Count;
        plantsCountText.text = count.ToString();
        inGameStarManager.PlantCountStarTracking(count);
    }
}
