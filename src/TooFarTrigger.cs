/*
 * Shows UIelement when a collision with this collider begins and hides it when a collision ends.
 */
using UnityEngine;

public class TooFarTrigger : MonoBehaviour {
    public GameObject UIelement;

    void OnCollisionEnter()
    {
        UIelement.SetActive(true);
    }
    void OnCollisionExit()
    {
        UIelement.SetActive(false);
    }
}
