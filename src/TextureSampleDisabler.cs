/*
 * Destroys its own GameObject one second after Start.
 */
using UnityEngine;

public class TextureSampleDisabler : MonoBehaviour {
    void Start()
    {
        Invoke("Disable", 1f);
    }
    void Disable()
    {
        Destroy(this.gameObject);
    }
}
