using UnityEngine;

/// <summary>
/// The message in a bottle on day 0. The component starts disabled; the tutorial enables it when
/// the waves begin, and that shows the message.
/// </summary>
public class BottleMessage : MonoBehaviour
{
    public GameObject message;

    void OnEnable()
    {
        message.SetActive(true);
    }
}
