using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The living plants of the day (tag CountingThings). Each plant adds itself when enabled and
/// removes itself when it is eaten; enemies pick their targets from this list.
/// </summary>
public class PlantTransforms : MonoBehaviour
{
    // Created here rather than in Awake, because plants may add themselves before this wakes.
    public List<Transform> PlantTransformLists = new List<Transform>();

    /// <summary>
    /// The living plant closest to position, or null when none is left.
    /// </summary>
    public Transform NearestPlant(Vector3 position)
    {
        Transform nearest = null;
        float nearestDistance = Mathf.Infinity;

        for (int i = 0; i < PlantTransformLists.Count; i++)
        {
            float distance = Vector3.Distance(position, PlantTransformLists[i].position);
            if (distance < nearestDistance)
            {
                nearestDistance = distance;
                nearest = PlantTransformLists[i];
            }
        }
        return nearest;
    }
}
