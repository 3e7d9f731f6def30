/*
 * Keeps a lifetime play-time total: Awake loads the saved seconds, or 0 if none, and OnDisable
 * adds Time.timeSinceLevelLoad and saves the sum.
 */
using UnityEngine;

public class TotalTimeSaver : MonoBehaviour {

    float time;
	void Awake () {
        if (SaveLoadManager.Exists("TotalTime"))
        {
            time = SaveLoadManager.LoadFloat("TotalTime");
        }else
        {
            time = 0;
        }
    }
    void OnDisable()
    {
        time += Time.timeSinceLevelLoad;
        SaveLoadManager.SaveFloat(time, "TotalTime");
    }
}
