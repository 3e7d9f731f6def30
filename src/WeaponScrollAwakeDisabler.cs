/*
 * Hides the melee and other weapon scroll objects as this component awakes.
 */
using UnityEngine;
using UnityEngine.UI;

public class WeaponScrollAwakeDisabler : MonoBehaviour {
    public GameObject meleeScroll;
    public GameObject otherScroll;
    private void Awake() {
        meleeScroll.SetActive(false);
        otherScroll.SetActive(false);
    }
}
