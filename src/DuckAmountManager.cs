using UnityEngine;

/// <summary>
/// The rubber ducks the slot machine takes, one per spin. A new save starts with startingDucks;
/// the count is saved at every change.
/// </summary>
public class DuckAmountManager : MonoBehaviour
{
    public int ducksAmount;

    [Header("- New Save -")]
    public int startingDucks = 3;

    void Awake()
    {
        if (SaveLoadManager.Exists("Ducks"))
        {
            ducksAmount = SaveLoadManager.LoadInt("Ducks");
        }
        else
        {
            ducksAmount = startingDucks;
        }
    }

    public void SubstractDucks(int ducks)
    {
        ducksAmount -= ducks;
        SaveLoadManager.SaveInt(ducksAmount, "Ducks");
    }

    /// <summary>
    /// Slot machine duck prize.
    /// </summary>
    public void AddDucks(int ducks)
    {
        ducksAmount += ducks;
        SaveLoadManager.SaveInt(ducksAmount, "Ducks");
    }
}
