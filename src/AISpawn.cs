using UnityEngine;

/// <summary>
/// Enemy link back to the spawner found by its tag.
/// </summary>
public class AISpawn : MonoBehaviour
{
    /// <summary>
    /// Game object
    /// </summary>
    private GameObject objSpawn;

    /// <summary>
    /// Spawner ID.
    /// </summary>
    private int SpawnerID;

    void Start()
    {
        // Find spawner.
        objSpawn = GameObject.FindWithTag("Spawner");
    }

    /// <summary>
    /// Removes me from medium.
    /// </summary>
    public void removeMe()
    {
        // Throws if called before Start has run or if no object is tagged Spawner.
        objSpawn.BroadcastMessage("killEnemy", SpawnerID);
    }

    /// <summary>
    /// Sets the spawn name.
    /// </summary>
    /// <param name="sName">S name.</param>
    private void setName(int sName)
    {
        // Private, so it can only be set through SendMessage or BroadcastMessage by name.
        SpawnerID = sName;
    }
}
