using UnityEngine;

/// <summary>
/// On-screen arrow toward a crop that is out of sight. UIIndicatorCollider shows and hides it;
/// while shown it turns each frame to point from the player to its plant, as seen by the camera.
/// </summary>
public class UIPlantDirectionIndicator : MonoBehaviour
{
    [Header("- Target -")]
    public Transform plant;

    private Transform player;
    private Transform cameraT;

    void Awake()
    {
        player = GameObject.FindWithTag("Player").transform;
        cameraT = GameObject.FindGameObjectWithTag("MainCamera").transform;
    }

    void Update()
    {
        Vector3 direction = plant.position - player.position;

        // Both angles are headings on the ground, 0 pointing along world z; the arrow's angle is
        // the plant's heading relative to where the camera looks.
        float plantHeading = Mathf.Atan2(direction.x, direction.z) * Mathf.Rad2Deg;
        float cameraHeading = Mathf.Atan2(cameraT.forward.x, cameraT.forward.z) * Mathf.Rad2Deg;

        // UI rotation is counter-clockwise, headings are clockwise, hence the minus.
        transform.rotation = Quaternion.Euler(0f, 0f, -(plantHeading - cameraHeading));
    }
}
