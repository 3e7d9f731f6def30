/*
 * Holds the two currency balances plus lifetime totals of everything earned, loading them from
 * SaveLoadManager in Awake and saving all four in OnDestroy.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Money : MonoBehaviour
{
    public int Fangs;
    public int Teeths;
    private int totalFangs;
    private int totalTeeths;

    private void Awake()
    {
        if (SaveLoadManager.Exists("Fangs"))
        {
            Fangs = SaveLoadManager.LoadInt("Fangs");

            // A save with a balance but no total starts the total from the balance.
            if (SaveLoadManager.Exists("TotalFangs"))
            {
                totalFangs = SaveLoadManager.LoadInt("TotalFangs");
            }
            else
            {
                totalFangs = Fangs;
            }
        }
        else
        {
            // With no saved balance, the game starts with 10 Fangs and 100 Teeths, and the totals
            // match.
            Fangs = 10;
            totalFangs = 10;
        }

        if (SaveLoadManager.Exists("Teeths"))
        {
            Teeths = SaveLoadManager.LoadInt("Teeths");

            if (SaveLoadManager.Exists("TotalTeeths"))
            {
                totalTeeths = SaveLoadManager.LoadInt("TotalTeeths");
            }
            else
            {
                totalTeeths = Teeths;
            }
        }
        else
        {
            Teeths = 100;
            totalTeeths = 100;
        }
    }

    public void AddMoney(int FangsToAdd, int TeethToAdd)
    {
        Fangs += FangsToAdd;
        Teeths += TeethToAdd;
        // Only AddMoney raises the totals and SubstractMoney leaves them alone, so they count all
        // currency ever earned.
        totalFangs += FangsToAdd;
        totalTeeths += TeethToAdd;
    }

    public void SubstractMoney(int FangsToMinus, int TeethToMinus)
    {
        Fangs -= FangsToMinus;
        Teeths -= TeethToMinus;
    }

    void OnDestroy()
    {
        // These values are written only here, so changes from this session persist only when
        // OnDestroy runs.
        SaveLoadManager.SaveInt(Fangs, "Fangs");
        SaveLoadManager.SaveInt(Teeths, "Teeths");
        SaveLoadManager.SaveInt(totalFangs, "TotalFangs");
        SaveLoadManager.SaveInt(totalTeeths, "TotalTeeths");
    }
}
