using UnityEngine;

/// <summary>
/// Walks the player on the ground from the Horizontal and Vertical axes, which the joysticks
/// feed, and turns the player to face the way it walks. PlayerHealth disables it on death.
/// </summary>
public class PlayerMovementNew : MonoBehaviour
{
    [Header("- Movement -")]
    public float speed = 5f;

    void Update()
    {
        Vector3 move = new Vector3(Input.GetAxis("Horizontal"), 0f, Input.GetAxis("Vertical"));

        // A diagonal push is no faster than a straight one.
        if (move.sqrMagnitude > 1f)
        {
            move.Normalize();
        }

        if (move != Vector3.zero)
        {
            transform.position += move * speed * Time.deltaTime;
            transform.rotation = Quaternion.LookRotation(move);
        }
    }
}
